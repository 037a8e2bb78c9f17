using System.Collections.Generic;
using System.IO;

using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Imaging;

//Contains Common Methods, Properties etc. For FormSplatmapCreator
namespace QUAMERA.HMES.SplatmapCreator
{
    /// <summary>
    /// Holds process-wide defaults for the weight map creator. The fields are static, so a change
    /// made on one form is seen by every user of this class.
    /// </summary>
    static class Common
    {
        //The type of png file to save/load
        public enum EBitmapFileFormat : int
        {
            //Saves/Load RGB png file - 3x Channel(s), R,G,B
            Bpp24RGB = 0,

            //Saves/Load RGBA png file - 4x Channel(s), R,G,B,A
            Bpp32RGBA = 1,

            //Saves/Load RGBAK png file
            Bpp32RGBAK = 2,
        }

        //Bitmap File Format
        public static EBitmapFileFormat eBitmapFileFormat { get { return m_eBitmapFileFormat; } set { m_eBitmapFileFormat = value; } }

        //Splatmap Mode
        public static Splatmap.Common.ESplatBlendMode eSplatmapMode { get { return m_eSplatmapMode; } set { m_eSplatmapMode = value; } }

        //Bitmap File Format List
        public static string[] BitmapFileFormatList = new string[] {Properties.Resources.zFormSplatmapCreator_Format_RGX,
                                                                     Properties.Resources.zFormSplatmapCreator_Format_RGBX,
                                                                     Properties.Resources.zFormSplatmapCreator_Format_RGBAK};

        //Splatmap Creator Default Values
        private static EBitmapFileFormat m_eBitmapFileFormat = EBitmapFileFormat.Bpp32RGBA;
        /// <summary>
        /// The defaults are RGBA PNG and Blend mode. The order of BitmapFileFormatList matches the
        /// EBitmapFileFormat values 0 to 2, so the two must stay aligned.
        /// </summary>
        private static Splatmap.Common.ESplatBlendMode m_eSplatmapMode = Splatmap.Common.ESplatBlendMode.Blend;
    }
}
