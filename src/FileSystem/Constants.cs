/*
 * Length limits for file names, file specifications and full paths.
 */
namespace QUAMERA.HMES.FileSystem;

internal static class Constants
{
    public const int MAX_FILENAME = 64;

    public const int MAX_FILESPEC = 256;

    public const int MAX_PATH = 260;
}
