/*
 * Reads panel tuning values from the UIParams XML resource in Awake into a static dictionary
 * shared by every instance. For each UIPanel element, the BackDistance, ScaleNarrow and
 * ScaleExpand attributes are parsed as floats and stored under those same keys. An absent
 * attribute leaves any earlier entry untouched.
 */
using System.Collections.Generic;
using UnityEngine;
using Mono.Xml;
using System.Security;
using System.Security.Cryptography;
using System;

public class LoadPanelData : MonoBehaviour {

	private static string TAG = "LoadPanelData";
	public static Dictionary<string, float> uiPanelList = new Dictionary<string,float>();


	// Use this for initialization
	void Start () {
	
	}

	//控制台打印
	void DebugLog(){
		foreach(KeyValuePair<string, float> kv in uiPanelList){
			Logger.Log(TAG + kv.Key + kv.Value);
		}

		// TryGetValue leaves 0 when BackDistance has not been loaded.
		float resultKey;
		uiPanelList.TryGetValue("BackDistance", out resultKey);
		Logger.Log ("value=" + resultKey);
	}

	static string UIParams = "UIParams";
	void Awake() {
		readXml (UIParams);
	}

	// 字符串转换为float
	public	bool stringToFloat(string value, out float fvalue){
		// Null or unparsable input returns false and outputs 0, e.g. "abc" gives false and 0.
		float numValue = 0f;
		bool success = false;		
		if(value != null){
			success = Single.TryParse(value, out numValue);
		}
		
		fvalue = numValue;
		return success;
	}

	// 字符串转换为int
	public bool stringToInt(string value, out int ivalue){		
		int numValue = 0;
		bool success = false;		
		if(value != null){
			success = Int32.TryParse(value, out numValue);
		}		
		ivalue = numValue;
		return success;
	}
	private void readXml(string xmlPath){

		if (xmlPath == null)
			return;

		Mono.Xml.SecurityParser parser = new Mono.Xml.SecurityParser ();

		// Resources.Load gives a TextAsset whose ToString yields the file text; a missing resource
		// returns null, so this call throws.
		parser.LoadXml (Resources.Load(xmlPath).ToString());

		SecurityElement se = parser.ToXml();

		string value = string.Empty;

		foreach(SecurityElement e in se.Children)
		{
			// A second UIPanel element or a second Awake replaces the values; unparsable values are
			// stored as 0.
			if(e.Tag == "UIPanel")
			{
				value = e.Attribute("BackDistance");
				if(value != null){
					float backDistance;
					stringToFloat(value, out backDistance);
					uiPanelList["BackDistance"] = backDistance;
				}
				 
				value = e.Attribute("ScaleNarrow");
				if(value != null){
					float narrowDegree;					
					stringToFloat(value, out narrowDegree);
					uiPanelList["ScaleNarrow"] = narrowDegree;
				}

				value = e.Attribute("ScaleExpand");
				if(value != null){
					float expandDegree;					
					stringToFloat(value, out expandDegree);
					uiPanelList["ScaleExpand"] = expandDegree;
				}
			}
		}
	}
}
