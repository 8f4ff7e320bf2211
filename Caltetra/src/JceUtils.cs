/*
 * Converts between Jce structs and raw byte arrays for request and response payloads.
 * Serialization returns null on null input or on any exception, which is logged. The two response
 * readers fill a caller-supplied struct in place and report success as a bool, one taking an array
 * and one a List<byte>. Bytes2JceList decodes a byte array holding a Jce list at tag 0 into a
 * List<T>.
 */
using System;
using System.Collections.Generic;
using Wup.Jce;

public class JceUtils
{
    public JceUtils()
    {
    }

    /// <summary>
    /// Create Request
    /// </summary>
    /// <param name="jceStruct"></param>
    /// <returns></returns>
    public static byte[] CreateJceReq2Bytes(JceStruct jceStruct)
    {
        // A null struct gives null, and so does any exception below, so callers see one null
        // result for both cases.
        if (jceStruct == null)
        {
            return null;
        }
        try
        {
            JceOutputStream bs = new JceOutputStream();
            // The encoding is set on the stream before WriteTo so it is in place when the struct's
            // fields are written.
            string encode = "UTF-8";
            bs.setServerEncoding(encode);
            jceStruct.WriteTo(bs);
            return bs.toByteArray();
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.Log(ex.Message);
        }
        return null;
    }

    /// <summary>
    /// Create Response
    /// </summary>
    /// <param name="resp"></param>
    /// <param name="bytes"></param>
    /// <returns></returns>
    public static bool CreateResp2JceStruct(JceStruct resp, byte[] bytes)
    {

        // Empty input counts as failure: no read is tried and resp is left untouched.
        if (resp == null || bytes == null || bytes.Length == 0)
        {
            UnityEngine.Debug.Log("CreateResp2JceStruct[] return");
            return false;
        }
        try
        {         
            JceInputStream readJceStream = new JceInputStream(bytes);

            // ReadFrom overwrites resp's fields in place; true only means it finished without
            // throwing, and a throw partway through can leave resp partly filled.
            resp.ReadFrom(readJceStream);

            return true;
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.Log("CreateResp2JceStruct[] e = " + ex.ToString());
            return false;
        }
    }

    /// <summary>
    /// Create Response
    /// </summary>
    /// <param name="resp"></param>
    /// <param name="bytes"></param>
    /// <returns></returns>
    public static bool CreateResp2JceStruct(JceStruct resp, List<byte> bytes)
    {

        if (resp == null || bytes == null || bytes.Count == 0)
        {
            UnityEngine.Debug.Log("CreateResp2JceStruct List return");
            return false;
        }
        try
        {
            // Copies the list into a new array for the stream; after that the logic matches the
            // array overload.
            byte[] data = bytes.ToArray();
            JceInputStream readJceStream = new JceInputStream(data);

            resp.ReadFrom(readJceStream);

            return true;
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.Log("CreateResp2JceStruct List e = " + ex.ToString());
            return false;
        }
    }

    /// <summary>
    /// byte数组转化成jce对象列表
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="data"></param>
    /// <returns></returns>
    public static List<T> Bytes2JceList<T>(byte[] data) where T : JceStruct
    {
        // Null data returns null, but an empty array goes on to the read, where any exception also
        // ends in null.
        if (data == null)
        {
            return null;
        }
        try
        {
            JceInputStream _is = new JceInputStream(data);
            List<T> list = new List<T>();
            // One default-constructed T is put in the list so the read has an element of the right
            // type to decode by; if T has no public parameterless constructor, CreateInstance
            // throws and the method returns null.
            T item = System.Activator.CreateInstance(typeof(T)) as T;
            list.Add(item);
            // The list is read from tag 0 as optional, and the stream's result, cast to List<T>,
            // replaces the seeded list; if the cast fails the method returns null.
            list = _is.Read(list, 0, false) as List<T>;
            return list;
        }
        catch (Exception)
        {
            // Unlike the other methods in this class, failures here are not logged.
            return null;
        }

    }
}
