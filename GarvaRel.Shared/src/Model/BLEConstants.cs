/*
 * Holds the fixed values a Bluetooth LE button feature exchanges with the platform and the device:
 * dotted action and key strings, GATT UUID strings, integer identifiers and small byte payloads.
 * Everything is a compile-time const except SCAN_PERIOD and the byte arrays, which are static
 * fields. Const values are copied into every assembly that references them, so changing one takes
 * effect in other assemblies only after those are rebuilt. Senders and receivers match these
 * strings and numbers by exact value.
 */
using System;

namespace GarvaRel.Shared.Model
{ 
    public static class BLEConstants
    {

        public const string ACTION_CONNECT_BUTTON_MANUAL = "BLEService.Action.Connect.Button.Manual";

        public const string ACTION_DISCONNECT_BUTTON_MANUAL = "BLEService.action.Disconnect.Button.Manual";

        public const string ACTION_GET_BUTTON_BATTERY = "BLEService.Action.Get.Button.Battery";

        public const string ACTION_GET_BUTTON_RSSI = "BLEService.Action.Get.Button.RSSI";


        public const string ACTION_ENABLE_BUTTON_TESTMODE = "BLEService.Action.Enable.Button.TestMode";
        public const string ACTION_DISABLE_BUTTON_TESTMODE = "BLEService.Action.Disable.Button.TestMode";
        public const string ACTION_CONNECT_BUTTON_AUTO = "BLEService.Action.Connect.Button.Auto";


        /// <summary>
        /// Declared static readonly rather than const, so the value is read at run time and not
        /// copied into the assemblies that use it.
        /// </summary>
        public static readonly long SCAN_PERIOD = 30000; //scan for 30 seconds

        public const string ACTION_BLE_DISCONNECT_BT_OFF = "BLEService.Action.Disconnect.Bluetooth.Off";


        public const string ACTION_STOP_SERVICE = "BLEService.Action.Stop.Service";


        /// <summary>
        /// Kept different from BLE_BUTTON_STATE_NOTIFICATION_ID, 80000, so the two notifications
        /// never share an identifier.
        /// </summary>
        public const int SERVICE_RUNNING_NOTIFICATION_ID = 60000;

        public const string CHANNEL_ID = "garvarel.ble.button.service.channelId";

        public const string EXTRAS_DEVICE_ADDRESS = "DEVICE_ADDRESS";

        public const int BLE_BUTTON_STATE_NOTIFICATION_ID = 80000;

        /* Services */
        public const string SERVICE_VSN_SIMPLE_SERVICE = "fffffff0-00f7-4000-b000-000000000000";
        /// <summary>
        /// This is 0x1802 in the Bluetooth base UUID form 0000xxxx-0000-1000-8000-00805F9B34FB, the
        /// assigned Immediate Alert service. The other 0000xxxx UUIDs below follow the same form.
        /// It is written in uppercase: Guid parsing ignores case, but plain string equality does
        /// not.
        /// </summary>
        public const string SERVICE_VSN_IMMEDIATE_ALERT_SERVICE = "00001802-0000-1000-8000-00805F9B34FB";

        /// <summary>
        /// The fffffff*-00f7-4000-b000-000000000000 UUIDs lie outside the base UUID, so the device
        /// defines them rather than the Bluetooth assigned numbers.
        /// </summary>
        public const string CHARACTERISTIC_APP_VERIFICATION = "fffffff5-00f7-4000-b000-000000000000";


        /// <summary>
        /// Assigned numbers: Battery Service is 0x180F and its Battery Level characteristic is
        /// 0x2A19.
        /// </summary>
        public const string SERVICE_BATTERY_LEVEL = "0000180F-0000-1000-8000-00805f9b34fb";

        public const string CHARACTERISTIC_BATTERY_LEVEL = "00002a19-0000-1000-8000-00805f9b34fb";

        /* Characteristics */
        public const string CHARACTERISTIC_KEY_DETECTION_CONFIG = "fffffff2-00f7-4000-b000-000000000000"; 
        public const string CHARACTERISTIC_KEY_DETECTION_NOTIFY = "fffffff4-00f7-4000-b000-000000000000";

        /* Services */
        public const string SERVICE_DEVICE_INFORMATION_SERVICE = "0000180a-0000-1000-8000-00805f9b34fb";


        /* Characteristics */
        public const string MODEL_NUMBER_STRING_UUID = "00002a24-0000-1000-8000-00805f9b34fb";
        /// <summary>
        /// Device Information characteristics: 0x2A24 is the model number string, 0x2A25 the serial
        /// number, 0x2A27 the hardware revision and 0x2A28 the software revision.
        /// </summary>
        public const string SERIAL_NUMBER_STRING_UUID = "00002a25-0000-1000-8000-00805f9b34fb";
        public const string HARDWARE_NUMBER_STRING_UUID = "00002a27-0000-1000-8000-00805f9b34fb";
        public const string SOFTWARE_NUMBER_STRING_UUID = "00002a28-0000-1000-8000-00805f9b34fb";


        /* Descriptors */
        public const string CLIENT_CHARACTERISTIC_CONFIG = "00002902-0000-1000-8000-00805f9b34fb";




        /// <summary>
        /// These full reverse-domain strings are matched by exact value, so changing one changes
        /// which messages its receivers pick up.
        /// </summary>
        public const string ACTION_ALRT_BUTTON = "com.garvarel.bluetooth.le.ACTION_ALRT_BUTTON";
        public const string KEY_ALRT_BUTTON = "com.garvarel.bluetooth.le.KEY_ALRT_BUTTON";
        public const string ALRT_BUTTON_CONNECTED = "com.garvarel.bluetooth.le.connected";
        public const string ALRT_BUTTON_CONNECTION_FAILED = "com.garvarel.bluetooth.le.connection.failed";
        public const string ALRT_BUTTON_DISCONNECTED = "com.garvarel.bluetooth.le.disconnected";
        public const string ALRT_BUTTON_DISCONNECTED_AUTO = "com.garvarel.bluetooth.le.disconnected.auto";
        public const string ALRT_BUTTON_SERVICES_DISCOVERED = "com.garvarel.bluetooth.le.services.discovered";
        public const string ALRT_BUTTON_CONNECTED_AUTO = "com.garvarel.bluetooth.le.connected.auto";
        public const string ALRT_BUTTON_TEST_SUCCESS = "com.garvarel.bluetooth.le.test.success";
        public const string ALRT_BUTTON_TEST_FAILED = "com.garvarel.bluetooth.le.test.failed";

        public const string ACTION_ALRT_BUTTON_DATA = "com.garvarel.bluetooth.le.ACTION_ALRT_BUTTON_DATA";
        public const string KEY_ALRT_BUTTON_BATTERY_DATA = "com.garvarel.bluetooth.le.KEY_ALRT_BUTTON_BATTERY_DATA";
        public const string KEY_ALRT_BUTTON_SERIAL_NUMBER = "com.garvarel.bluetooth.le.KEY_ALRT_BUTTON_SERIAL_NUMBER";
        public const string KEY_ALRT_BUTTON_SIGNAL_STRENGTH = "com.garvarel.bluetooth.le.KEY_ALRT_BUTTON_SIGNAL_STRENGTH";
        public const string KEY_ALRT_BUTTON_KEYPRESS_DATA = "com.garvarel.bluetooth.le.KEY_ALRT_BUTTON_KEYPRESS_DATA";
        public const string EXTRA_BLE_FORCE_AUTO_CONNECTION_FAIL = "com.garvarel.bluetooth.le.EXTRA_BLE_FORCE_AUTO_CONNECTION_FAIL";
        


        public const string THREE_CLICKS = "1";

        public const string DEVICE_BT_SWICHTED_OFF = "DEVICE_BT_SWICHTED_OFF";
        public const string DEVICE_BT_SWICHTED_ON = "DEVICE_BT_SWICHTED_ON";
        public const string DEVICE_BT_UNSUPPORTED = "DEVICE_BT_UNSUPPOERTED";
        public const string DEVICE_BT_UNAUTHORIZED = "DEVICE_BT_UNAUTHORIZED";
        public const string DEVICE_BT_UNKNOWN = "DEVICE_BT_UNKNOWN";
        /// <summary>
        /// The three request kinds have distinct numbers, so a request can be told apart by its
        /// number alone.
        /// </summary>
        public const int REQUEST_TYPE_READ_CHAR = 1;
        public const int REQUEST_TYPE_WRITE_CHAR = 2;
        public const int REQUEST_TYPE_WRITE_DESCRIPTOR = 3;

        public static byte[] NEW_APP_VERIFICATION_VALUE = new byte[] { (byte)0x80, (byte)0xbe, (byte)0xf5, (byte)0xac, (byte)0xff };
        public static byte[] ENABLE_KEY_DETECTION_VALUE = new byte[] { 0x01 };
        /// <summary>
        /// These are two-byte little-endian values for the Client Characteristic Configuration
        /// descriptor, 0x2902. Bit 0 turns on notifications and bit 1 turns on indications. So
        /// 0x01,0x00 enables notifications, 0x00,0x00 disables both, and 0x03,0x00 in
        /// ENABLE_NOTIFICATION_VALUE_NEW sets both bits.
        /// </summary>
        public static byte[] ENABLE_NOTIFICATION_VALUE = new byte[] { 0x01, 0x00 };
        public static byte[] DISABLE_NOTIFICATION_VALUE = new byte[] { 0x00, 0x00 };
        public static byte[] ENABLE_NOTIFICATION_VALUE_NEW = new byte[] { 0x03, 0x00 };
        public const string BLE_RESTORE_IDENTIFIER = "GarvaRelBLECentralManagerIdentifier";
    }
}
