using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

using Android.Bluetooth;
using GarvaRel.Shared;
using GarvaRel.Shared.Model;
using Java.Util;

namespace GarvaRel.Core.Android.Source.Implementation.PairedDevices.Service
{
    /// <summary>
    /// Serialize the Indoor operations for Android Platform and its data structure for this process.
    /// BluetoothManager needs to SerialOperation execution
    /// 1. Read
    /// 2. Write
    /// Sole-Public API: QueueOperation -> to process the request for Indoor operation i.e. Read, Write
    /// </summary>
    public sealed class OperationManager
    {
        /// <summary>
        /// cQueue = It represents the thread safe Queue for Bleutooth Indoor Operation like WRITE, READ, NOTIFICATION
        /// </summary>
        private ConcurrentQueue<ReadWriteCharacteristic> cQueue;

        /// <summary>
        /// Android platform Bluetooth Manager global variable
        /// </summary>
        public BluetoothManager bluetoothManager;

        /// <summary>
        /// Android platform Bluetooth Adapter global variable
        /// </summary>
        public BluetoothAdapter bluetoothAdapter;

        // Private constructor
        private OperationManager()
        {
            // The queue is created once here and never replaced, so every caller of Instance
            // shares the same pending operations for the life of the process.
            Logger.Verbose("####### OperationManager Construct() #######");
            cQueue = new ConcurrentQueue<ReadWriteCharacteristic>();
        }

        ~OperationManager()
        {
            Logger.Verbose("####### OperationManager Destruct() #######");
        }

        private static OperationManager _instance = null;
        private static readonly object padlock = new object(); // Used for thread safe

        /// <summary>
        /// Singelton instance of OperationManager
        /// </summary>
        public static OperationManager Instance
        {
            get
            {
                // The lock makes the null check and the construction one step, so two threads
                // reaching Instance at once still get a single manager and a single queue.
                lock (padlock)
                {
                    if (_instance == null)
                    {
                        _instance = new OperationManager();
                    }

                    return _instance;
                }
            }
        }

        /// <summary>
        /// Dequeue the request from QUEUE_BLUETOOTH_OPERATION
        /// if READ, perform Read the Indoor Value using BluetoothGatt
        /// if WRITE, perform Write the Indoor Value using BluetoothGatt
        /// </summary>
        private void ExecuteProcess()
        {
            // If Queue is not empty, remove request from collection and execute it according to request type
            if (!cQueue.IsEmpty)
            {
                ReadWriteCharacteristic readWriteCharacteristic;
                // TryDequeue can still fail if another thread emptied the queue after the IsEmpty
                // check; the result is not checked, so ExecuteProcess is meant to run from one
                // caller at a time.
                cQueue.TryDequeue(out readWriteCharacteristic);

                Logger.Verbose("####### OperationManager Timer Task ExecuteProcess:" + readWriteCharacteristic.RequestType +
                    "#######" + System.Threading.Thread.CurrentThread.Name + "#######");

                // Check request type
                switch (readWriteCharacteristic.RequestType)
                {
                    // Codes must match the ones the private helpers pass: 1 read, 2 write, 3
                    // descriptor write. Any other code is removed from the queue and silently
                    // dropped.
                    case 2:
                        DoWriteCommand(readWriteCharacteristic);
                        break;
                    case 1:
                        DoReadCommand(readWriteCharacteristic);
                        break;
                    case 3:
                        DoWriteDescriptor(readWriteCharacteristic);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                Logger.Verbose("####### OperationManager ExecuteProcess() QUEUE EMPTY #######");
            }
        }

        /// <summary>
        /// Execute the BlueTooth GATT Descriptor command which enables device notification
        /// </summary>
        /// <param name="cmd">Required for requesting bluetoothDescriptor, bluetoothGattDescriptor</param>
        private void DoWriteDescriptor(ReadWriteCharacteristic cmd)
        {
            BluetoothGattDescriptor bluetoothGattDescriptor = cmd.Descriptor;
            BluetoothGatt bluetoothDescriptor = cmd.BluetoothGatt;

            try
            {
                // Each call runs one queued operation only; the next one runs only when
                // ExecuteNextOperation is called again, which keeps one GATT request in flight at
                // a time.
                bool writeDescriptor = bluetoothDescriptor.WriteDescriptor(bluetoothGattDescriptor);
                Logger.Verbose("####### OperationManager DoWriteDescriptor() Status: " + writeDescriptor + " #######");
            }
            catch (System.Exception ex)
            {
                Logger.Verbose("####### OperationManager DoWriteDescriptor() Exception: " + ex.Message + " #######");
            }
        }

        /// <summary>
        /// Execute the READ command which reads the specific indoor value on the indoor device
        /// </summary>
        /// <param name="cmd">Required for requesting bluetoothDescriptor, bluetoothGattDescriptor</param>
        private void DoReadCommand(ReadWriteCharacteristic cmd)
        {
            BluetoothGattCharacteristic bluetoothGattCharacteristic = cmd.Characteristic;
            BluetoothGatt bluetoothDescriptor = cmd.BluetoothGatt;

            try
            {
                // A false status or an exception is only logged; the operation is already dequeued
                // and is not retried.
                bool readCharacteristic = bluetoothDescriptor.ReadCharacteristic(bluetoothGattCharacteristic);
                Logger.Verbose("####### OperationManager DoReadCommand() Status: " + readCharacteristic + " #######");
            }
            catch (System.Exception ex)
            {
                Logger.Verbose("####### OperationManager DoReadCommand() Exception: " + ex.Message + " #######");
            }
        }

        /// <summary>
        /// Execute the WRITE command which writes the specific indoor value on the indoor device
        /// </summary>
        /// <param name="cmd">Required for requesting bluetoothDescriptor, bluetoothGattDescriptor</param>
        private void DoWriteCommand(ReadWriteCharacteristic cmd)
        {
            BluetoothGattCharacteristic bluetoothGattCharacteristic = cmd.Characteristic;
            BluetoothGatt bluetoothDescriptor = cmd.BluetoothGatt;

            try
            {
                bool writeCharacteristic = bluetoothDescriptor.WriteCharacteristic(bluetoothGattCharacteristic);
                Logger.Verbose("####### OperationManager DoWriteCommand() Status: " + writeCharacteristic + " #######");
            }
            catch (System.Exception ex)
            {
                Logger.Verbose("####### OperationManager DoWriteCommand() Exception: " + ex.Message + " #######");
            }
        }

        /// <summary>
        /// Stack READ, WRITE, NOTIFICATION operation for the paired device
        /// </summary>
        /// <param name="readWriteCharacteristic">Takes Object of ReadWriteCharacteristic class as a parameter
        /// Having its value required to perform indoor operation</param>
        public void QueueOperation(ReadWriteCharacteristic readWriteCharacteristic)
        {
            // Enqueue does not start execution; nothing runs until ExecuteNextOperation is called.
            cQueue.Enqueue(readWriteCharacteristic);
        }

        /// <summary>
        /// Perform write value on specific device and specific characteristic READ, WRITE and NOTIFICATION
        /// </summary>
        /// <param name="gatt">BluetoothGatt</param>
        public void DoAppVerification(BluetoothGatt gatt)
        {
            Logger.Verbose("####### OperationManager DoAppVerification() Called #######");
            // Service and characteristic UUIDs are fixed to the panic button's own GATT layout;
            // changing them changes which characteristic the verification value lands on.
            BluetoothGattCharacteristic characteristic = GetGattCharacteristic(gatt,
                UUID.FromString("fffffff0-00f7-4000-b000-000000000000"),
                UUID.FromString("fffffff5-00f7-4000-b000-000000000000"));

            WriteCharacteristic(gatt, characteristic, BLEConstants.NEW_APP_VERIFICATION_VALUE);
        }

        public void DoReadBatteryLevel(BluetoothGatt gatt)
        {
            Logger.Verbose("####### OperationManager DoReadBatteryLevel() Called #######");
            // These are the Bluetooth SIG standard UUIDs for the Battery service and the Battery
            // Level characteristic.
            BluetoothGattCharacteristic characteristic = GetGattCharacteristic(gatt,
                UUID.FromString("0000180F-0000-1000-8000-00805f9b34fb"),
                UUID.FromString("00002a19-0000-1000-8000-00805f9b34fb"));

            ReadCharacteristic(gatt, characteristic);
        }

        public void DoReadDeviceInformation(BluetoothGatt gatt)
        {
            Logger.Verbose("####### OperationManager DoReadDeviceInformation() Called #######");
            // Standard Device Information service with its Serial Number String characteristic.
            BluetoothGattCharacteristic characteristic = GetGattCharacteristic(gatt,
                UUID.FromString("0000180a-0000-1000-8000-00805f9b34fb"),
                UUID.FromString("00002a25-0000-1000-8000-00805f9b34fb"));

            ReadCharacteristic(gatt, characteristic);
        }

        public void DoEnableDeviceForKeyDetection(BluetoothGatt gatt)
        {
            Logger.Verbose("####### OperationManager DoEnableDeviceForKeyDetection() Called #######");
            BluetoothGattCharacteristic characteristic = GetGattCharacteristic(gatt,
                UUID.FromString("fffffff0-00f7-4000-b000-000000000000"),
                UUID.FromString("fffffff2-00f7-4000-b000-000000000000"));

            WriteCharacteristic(gatt, characteristic, BLEConstants.ENABLE_KEY_DETECTION_VALUE);
        }

        public void DoEnableNotificationKeyPress(BluetoothGatt gatt)
        {
            Logger.Verbose("####### OperationManager DoEnableNotificationKeyPress() Called #######");
            BluetoothGattCharacteristic characteristic = GetGattCharacteristic(gatt,
                UUID.FromString("fffffff0-00f7-4000-b000-000000000000"),
                UUID.FromString("fffffff4-00f7-4000-b000-000000000000"));

            WriteDescriptor(gatt, characteristic);
        }

        public void DoEnableBatteryNotification(BluetoothGatt gatt)
        {
            Logger.Verbose("####### OperationManager DoEnableBatteryNotification() Called #######");
            BluetoothGattCharacteristic characteristic = GetGattCharacteristic(gatt,
                UUID.FromString("0000180F-0000-1000-8000-00805f9b34fb"),
                UUID.FromString("00002a19-0000-1000-8000-00805f9b34fb"));

            WriteDescriptorBattery(gatt, characteristic);
        }

        /// <summary>
        /// It returns the BluetoothGattCharacteristic for specific device
        /// </summary>
        /// <param name="gatt">BluetoothGatt</param>
        /// <param name="serviceUUID">Indoor device service Id</param>
        /// <param name="characteristicUUID">Indoor device characteristics</param>
        public BluetoothGattCharacteristic GetGattCharacteristic(BluetoothGatt gatt, UUID serviceUUID, UUID characteristicUUID)
        {
            Logger.Verbose("####### OperationManager DoEnableNotificationKeyPress() Called #######");
            // GetService returns null when the device does not expose the service, and the next
            // line then throws; callers get no null check here.
            BluetoothGattService service = gatt.GetService(serviceUUID);
            Logger.Verbose("####### OperationManager Service Object Obtained: " + serviceUUID + " #######");
            return service.GetCharacteristic(characteristicUUID);
        }

        /// <summary>
        /// Perform WRITE operation on specific device
        /// </summary>
        /// <param name="gatt">BluetoothGatt</param>
        /// <param name="characteristic">Indoor device characteristics</param>
        /// <param name="value">Perform this specific indoor value for</param>
        private void WriteCharacteristic(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, byte[] value)
        {
            // Writes are queued only while the device is connected over GATT; otherwise the
            // request is dropped without notice.
            if (IsConnectedDevice(gatt.Device.Address))
            {
                Logger.Verbose("####### OperationManager WriteCharacteristic() Called #######");
                // The value is stored on the shared characteristic object when queued, so a later
                // write to the same characteristic before this one runs overwrites it.
                characteristic.SetValue(value);
                ReadWriteCharacteristic readWriteCharacteristic = new ReadWriteCharacteristic(2, gatt, characteristic);
                QueueOperation(readWriteCharacteristic);
            }
        }

        /// <summary>
        /// Perform READ operation on specific device
        /// </summary>
        /// <param name="gatt">BluetoothGatt</param>
        /// <param name="characteristic">Indoor device characteristics</param>
        private void ReadCharacteristic(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic)
        {
            if (IsConnectedDevice(gatt.Device.Address))
            {
                Logger.Verbose("####### OperationManager ReadCharacteristic() Called #######");
                ReadWriteCharacteristic readWriteCharacteristic = new ReadWriteCharacteristic(1, gatt, characteristic);
                QueueOperation(readWriteCharacteristic);
            }
        }

        /// <summary>
        /// Perform NOTIFICATION operation on specific device
        /// </summary>
        /// <param name="gatt">BluetoothGatt</param>
        /// <param name="characteristic">Indoor device characteristics</param>
        private void WriteDescriptor(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic)
        {
            if (IsConnectedDevice(gatt.Device.Address))
            {
                // Enabling notification locally must succeed before the CCCD descriptor is
                // written; if it fails, nothing is queued.
                bool successfulSettingOfCharacteristicNotification = gatt.SetCharacteristicNotification(characteristic, true);
                if (successfulSettingOfCharacteristicNotification)
                {
                    Logger.Verbose("####### OperationManager WriteDescriptor() Called #######");

                    // 0x2902 is the standard Client Characteristic Configuration descriptor, which
                    // turns notifications on at the device.
                    BluetoothGattDescriptor descriptor = characteristic.GetDescriptor(UUID.FromString("00002902-0000-1000-8000-00805f9b34fb"));
                    if (null != descriptor)
                    {
                        descriptor.SetValue(BLEConstants.ENABLE_NOTIFICATION_VALUE);
                        ReadWriteCharacteristic readWriteCharacteristic = new ReadWriteCharacteristic(3, gatt, descriptor);
                        QueueOperation(readWriteCharacteristic);
                    }
                }
            }
        }

        private void WriteDescriptorBattery(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic)
        {
            if (IsConnectedDevice(gatt.Device.Address))
            {
                bool successfulSettingOfCharacteristicNotification = gatt.SetCharacteristicNotification(characteristic, true);

                if (successfulSettingOfCharacteristicNotification)
                {
                    Logger.Verbose("####### OperationManager WriteDescriptorBattery() Called #######");

                    BluetoothGattDescriptor descriptor = characteristic.GetDescriptor(UUID.FromString("00002902-0000-1000-8000-00805f9b34fb"));
                    if (null != descriptor)
                    {
                        // The platform constant is copied into a new array so the shared
                        // EnableNotificationValue buffer is not handed to SetValue.
                        byte[] enableNotificationValueTemp = new byte[BluetoothGattDescriptor.EnableNotificationValue.Count];
                        BluetoothGattDescriptor.EnableNotificationValue.CopyTo(enableNotificationValueTemp, 0);
                        descriptor.SetValue(enableNotificationValueTemp);

                        ReadWriteCharacteristic readWriteCharacteristic = new ReadWriteCharacteristic(3, gatt, descriptor);
                        QueueOperation(readWriteCharacteristic);
                    }
                } 
            }
        }

        /// <summary>
        /// Check whether the device is connected over GATT using the BluetoothManager
        /// </summary>
        /// <param name="deviceAddress">Indoor device search id - MacAddress</param>
        /// <returns>true or false - Indoor devise is connected</returns>
        public bool IsConnectedDevice(string deviceAddress)
        {
            // With no adapter assigned, every device counts as disconnected and all read, write
            // and descriptor requests are skipped.
            if (bluetoothAdapter == null)
            {
                return false;
            }

            BluetoothDevice bluetoothDevice = bluetoothAdapter.GetRemoteDevice(deviceAddress);
            if (bluetoothDevice == null)
            {
                return false;
            }

            // bluetoothManager must be set whenever bluetoothAdapter is, or this line throws.
            if (bluetoothManager.GetConnectionState(bluetoothDevice, ProfileType.Gatt) == ProfileState.Connected)
                return true;

            return false;
        }

        /// <summary>
        /// Execute the Operation for Reading and Writing
        /// </summary>
        public async void ExecuteNextOperation()
        {
            // The process step runs on a thread-pool thread; as an async void method, an exception
            // thrown in it is not returned to the caller.
            await Task.Run(() =>
            {
                ExecuteProcess();
            });
        }
    }
}
