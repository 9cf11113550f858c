using Android.Bluetooth;

namespace GarvaRel.Core.Android.Source.Implementation.PairedDevices.Service
{
    /// <summary>
    /// Required to serialize the indoor operation for Android platform
    /// This calss is being used to process indoor operation i.e. Read, Write, Notification
    /// </summary>
    public class ReadWriteCharacteristic
    {
        /// <summary>
        /// Having request tyoe for Indoor operation, 
        /// 1 -> READ
        /// 2 -> WRITE
        /// 3 -> NOTIFICATION
        /// </summary>
        private int requestType;

        /// <summary>
        /// Android class which holds data for connected bluetooth device and process GATT operation
        /// Read, Write, Notification
        /// </summary>
        private BluetoothGatt bluetoothGatt;

        /// <summary>
        /// Android class which holds data for specific characteristics like READ, WRITE, NOTIFICATION
        /// </summary>
        private BluetoothGattCharacteristic characteristic;

        /// <summary>
        /// Android class which holds data for specific characteristics like off, Off, OFF || On, on
        /// </summary>
        private BluetoothGattDescriptor descriptor;

        /// <summary>
        /// Setter -> Required to to identify the request for Indoor operation
        /// Getter -> Get the value for identification of an operation Indoor operation
        /// </summary>
        public int RequestType
        {
            // Only 1, 2 and 3 are acted on by OperationManager; other values are dropped when
            // dequeued.
            get { return requestType; }
            set { requestType = value; }
        }

        /// <summary>
        /// Setter -> Set BluetoothGatt for connected indoor device to process indoor operation Read, written, Notification
        /// Getter -> Get BluetoothGatt
        /// </summary>
        public BluetoothGatt BluetoothGatt
        {
            get { return bluetoothGatt; }
            set { bluetoothGatt = value; }
        }

        /// <summary>
        /// Setter -> Set characteristic value for connected indoor device to process indoor operation Read, written, Notification
        /// Getter -> Get BluetoothGattCharacteristic (characteristics) value
        /// </summary>
        public BluetoothGattCharacteristic Characteristic
        {
            get { return characteristic; }
            set { characteristic = value; }
        }

        /// <summary>
        /// Setter -> Set characteristic's status value for Read, Write, Notification operation for connected indoor device 
        /// Getter -> Get  characteristic's status value
        /// </summary>
        public BluetoothGattDescriptor Descriptor
        {
            get { return descriptor; }
            set { descriptor = value; }
        }

        // Default Constructor
        public ReadWriteCharacteristic()
        { }

        /// <summary>
        /// READ and Write Operation
        /// </summary>
        /// <param name="requestType">READ = 1 and WRITE = 2 </param>
        /// <param name="bluetoothGatt">BluetoothGatt of the connected device</param>
        /// <param name="characteristic">Characteristic to read or write</param>
        public ReadWriteCharacteristic(int requestType, BluetoothGatt bluetoothGatt, BluetoothGattCharacteristic characteristic)
        {
            // This constructor leaves Descriptor null, so it suits only codes 1 and 2, which read
            // Characteristic.
            this.requestType = requestType;
            this.bluetoothGatt = bluetoothGatt;
            this.characteristic = characteristic;
        }


        /// <summary>
        /// Notification Operation
        /// </summary>
        /// <param name="requestType">NOTIFICATION = 3</param>
        /// <param name="bluetoothGatt">BluetoothGatt of the connected device</param>
        /// <param name="descriptor">Descriptor to write</param>
        public ReadWriteCharacteristic(int requestType, BluetoothGatt bluetoothGatt, BluetoothGattDescriptor descriptor)
        {
            // This constructor leaves Characteristic null, so it suits only code 3, which reads
            // Descriptor.
            this.requestType = requestType;
            this.bluetoothGatt = bluetoothGatt;
            this.descriptor = descriptor;
        }
    }
}
