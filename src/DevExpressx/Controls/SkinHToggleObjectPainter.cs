/*
 * Skin toggle painter that keeps the base drawing but fixes PercentRatio at 0.5; it also stores
 * the provider in a field.
 */
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing;

namespace QUAMERA.HMES.DevExpressx.Controls
{
    public class SkinHToggleObjectPainter : SkinToggleObjectPainter
    {
        private ISkinProvider provider;

        public SkinHToggleObjectPainter(ISkinProvider provider) : base(provider)
        {
            this.provider = provider;
        }
        protected override double PercentRatio => 0.5;
    }
}
