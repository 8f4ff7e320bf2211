// Stand-in for UnityEngine.KeyCode: the keys the code reads (Unity's values).
namespace UnityEngine
{
    public enum KeyCode
    {
        Backspace = 8,
        Return = 13,
        Escape = 27,
        Alpha1 = 49,
        Alpha2 = 50,
        Alpha3 = 51,
        Alpha4 = 52,
        Alpha5 = 53,
        Alpha6 = 54,
        Alpha7 = 55,
        Alpha8 = 56,
        Alpha9 = 57,
        G = 103,
        P = 112,
        T = 116,
        UpArrow = 273,
        DownArrow = 274
    }
}
