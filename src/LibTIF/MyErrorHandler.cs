/*
 * Routes LibTiff errors to ErrorManager, joining the reporting method and the raw format string
 * with a newline, and discards every warning, so no message dialog appears.
 */
using BitMiracle.LibTiff.Classic;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.LibTIF
{
    /// <summary>
    /// 标准SetErrorHandler(new TiffErrorHandler())会弹出消息对话框，所以做此修改。
    /// </summary>
    internal class MyErrorHandler : TiffErrorHandler
    {
        #region Public Function
        public override void ErrorHandler(Tiff tif, string method, string format, params object[] args)
        {
            // Messages whose format is exactly the integer-overflow text are dropped, and the
            // format arguments are not inserted into the stored text.
            if (!(format == "Integer overflow in {0}")) ErrorManager.SetError(Stringx.JoinWithReturnNewLine(method, format));
        }

        public override void ErrorHandlerExt(Tiff tif, object clientData, string method, string format, params object[] args)
        {
            if (!(format == "Integer overflow in {0}")) ErrorManager.SetError(Stringx.JoinWithReturnNewLine(method, format));
        }

        public override void WarningHandler(Tiff tif, string method, string format, params object[] args)
        {
        }

        public override void WarningHandlerExt(Tiff tif, object clientData, string method, string format, params object[] args)
        {
        }
        #endregion
    }
}
