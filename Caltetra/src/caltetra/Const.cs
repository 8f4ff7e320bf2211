/*
 * Holds string constants that each name a device source, such as several numbered Mojing variants
 * and a few gamepads. The class has no access modifier, so it is internal and visible only inside
 * this assembly. Because the values are const, they are compiled into each place that reads them.
 */
namespace caltetra
{
    class Const
    {
        public const string VRDEV_SRC_NAME_MOJING_1 = "Mojing";
        public const string VRDEV_SRC_NAME_MOJING_3 = "Mojing3";
        public const string VRDEV_SRC_NAME_MOJING_4 = "Mojing4";
        public const string VRDEV_SRC_NAME_QK_MOJING = "qikumojing";
        public const string VRDEV_SRC_NAME_MOJING_4A = "Mojing4-A";
        public const string VRDEV_SRC_NAME_MOJING_5 = "Mojing5";
        public const string VRDEV_SRC_NAME_MOJING_5BL = "Mojing5_BL";
        public const string VRDEV_SRC_NAME_ZEEMOTE_JS1_V3 = "Zeemote JS1 V3";
        public const string VRDEV_SRC_NAME_VR_BOX = "VR-BOX";
        public const string VRDEV_SRC_NAME_NEWGAMEPAD_N1 = "Newgamepad N1 Pro";
    }
}
