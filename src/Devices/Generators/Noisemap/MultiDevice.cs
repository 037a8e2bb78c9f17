using QUAMERA.HMES.DeviceExecute;

namespace QUAMERA.HMES.Devices.Generators.Noisemap;

/// <summary>
/// Noisemap Generator Device (Multi). The device manager keeps one of each device type; this type
/// has no editor, file block or stack entry (Devices.Common.NewDeviceByDeviceType returns none for
/// it), so it carries only its identity.
/// </summary>
internal class MultiDevice : BNoisemapDevice
{
	public MultiDevice() : base()
	{
		m_eDeviceType = DeviceManager.EDeviceType.GeneratorNoisemapMulti;
		m_eDeviceGroup = BDevice.EDeviceGroup.Noisemap;
		m_zDeviceTitle = Properties.Resources.z_DeviceManager_Status_Generator_NoisemapMulti;
		m_zDeviceName = Properties.Resources.z_DeviceManager_Status_Generator_NoisemapMulti;
	}
}
