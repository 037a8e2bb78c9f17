using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms.Controls;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal class GaussianBlendDevice
    {
        public GaussianBlendDevice()
        {
        }
    }
}
