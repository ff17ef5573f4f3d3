// Stand-in for the maker's ModBus library (Calravia.ModBusLibrary): the result codes and session types of Library.
// Spellings the program's pieces use for one meaning share one value.
namespace Calravia.ModBusLibrary
{
    public partial class Library
    {
        public enum enWorkinSessionType
        {
            General = 0, Basic = 0, Modbus_PIN_level_User = 0, WriteWithPin = 0,
            Customer = 1, UserCustomer = 1, Modbus_PIN_level_CUSTOMER = 1, ReadWriteWithPin = 1,
            Private = 2, UserPrivate = 2, Installer = 2, BasicService = 2,
            Factory = 3, UserFactory = 3, Modbus_PIN_level_ManifacturerProduction = 3,
            BTicino_CommissioningSoftware = 4
        }
        public enum enMediaType { Serial }
        public enum enProtocolMode { RTU, ASCII }
        public enum enNackErrorCode { NoError = 0, None = 0, NOT_ENABLED, READ_WRITE_STOP_MANAGE, NO_ANSWER }
        public enum enErrorOpenWorkingSession { NoError, UnknownSession }
        public enum enErrorCloseWorkingSession { NoError, NotOpen }
        public enum enErrorWorkingSessionCloseError { Unknown, ErrorComunication }
        public enum enErrorInitLibrary { NoError, UnsupportedCOM, ErrorComunication }
        public enum enErrorGetBrand { NoError, ErrorComunication }
        public enum enErrorGetDeviceDataFromAddress
        {
            NoError = 0, enGetDeviceData_Success = 0, NoErrorPasswordDefault, WrongPassword, NoSupportedDevice,
            ErrDeviceInBoot, ErrDeviceWithFwCritical, ErrDeviceInPowerSuply, ErrDeviceRecoveryMode, ErrorComunication
        }
        public enum enErrorGetDeviceService { NoError, ErrorComunication }
        public enum enErrorGetReadableMonitoredItemsValue { NoError, Unknown, ErrorComunication }
        public enum enErrorSetMonitoredItemsValue
        {
            SetMonitoredItemsValue_OK, Unknown, SetMonitoredItemsValue_WRONG_ADDRESS, SetMonitoredItemsValue_ERR_COMMAND
        }
        public enum enErrorHPValue
        {
            NoError = 0, ModBusLibrary_OK = 0, ModBusLibrary_READ_OK = 0, Unknown,
            ErrorComunication, ModBusLibrary_READ_FAILED = ErrorComunication, ModBusLibrary_Object_Not_Founded, ModBusLibrary_Object_Wrong
        }
        public enum enErrorSendTest
        {
            SendTest_OK, Unknown, SendTest_WRONG_ADDRESS, SendTest_DENIED, SendTest_COMMAND_NOTSUPPORTED, SendTest_ERR, SendTest_ERR_DEVICE_NOT_MANAGED
        }
        public enum enErrorSendForcedTest { SendForcedTest_OK, Unknown, SendForcedTest_WRONG_STATUS }
        public enum enGetDeviceStatus { Unknown, Device_status_open, Device_status_close, Test_passed, Test_failed }
        public enum enErrorChangeCustomerPassword { ChangeCustomerPassword_OK, Unknown }
        public enum enErrorResetCustomerPassword { ResetCustomerPassword_OK, Unknown }
        public enum enErrorTestCustomerSession
        {
            TestCustomerSession_OK, Unknown, TestCustomerSession_WRONG_ADDRESS, TestCustomerSession_NO_ERR_PWD_DEF, TestCustomerSession_WRONG_PWD
        }
        public enum enCurrentDateTime { ReadDateTime_SUCCESS, Unknown, ReadDateTime_DenyWrite }
        public enum enErrorMakeCurveIT { NoError, ErrorComunication }
        public enum enErrorMakeCurveIG { Err_NoError, ErrorComunication }
        public enum enErrorMakeCurveIDn { Err_NoError, ErrorComunication }

        public delegate void dlgErrorDataCycle(enErrorGetReadableMonitoredItemsValue ErrorCode);
        public delegate void dlgNewDataCycle();
        public delegate void dlgStopDataCycle();
        public delegate void dlgWorkingSessionCloseError(enErrorWorkingSessionCloseError ErrorCode);
    }
}
