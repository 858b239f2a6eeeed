/*
 * Control modes numbered 0 to 3, with Unknown as the default value 0.
 */
namespace DALBEREN.Data.Interface {

public enum HrControlMode {
		ControlMode_Unknown,
		ControlMode_SecureAndUnsecure,
		ControlMode_SecureOnly,
		ControlMode_UnsecureOnly
}
}
