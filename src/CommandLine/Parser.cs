/*
 * Reads the process arguments into static state and picks one action from the first option: bypass
 * startup checks, show help, open a project or terrain file, convert, edit, or extend demo time.
 * It also records the modifiers that go with that action. Callers run GetCommandLine first, then
 * read the Do* flags and Filespec, and may then call ConvertFile or EditFile. Those two load the
 * file into a Datamap, apply the recorded modifiers in a fixed order and save it. No field is ever
 * reset, so calling GetCommandLine a second time adds to the flags left by the first call.
 */
using System.ComponentModel;
using System.IO;

using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Platform;

namespace QUAMERA.HMES.CommandLine {
    internal static class Parser {
        /// <summary>
        /// Filled by GetCommandLine; index 0 is the program path, so options start at index 1.
        /// </summary>
        private static string[] m_zaCommandLineArgs;

        /// <summary>
        /// Set only by the -s, -h, -p and -t branches; the -c, -e and -xd branches leave it
        /// unchanged.
        /// </summary>
        private static bool m_nHasCommandLine;

        /// <summary>
        /// Action flags, each set by one branch of GetCommandLine; one parse sets at most one of
        /// them.
        /// </summary>
        private static bool m_nDoOpenProjectFile;
        private static bool m_nDoOpenTerrainFile;
        private static bool m_nDoShowHelp;

        private static bool m_nDoConvertFile;
        private static bool m_nDoEditFile;
        private static bool m_nDoExtendDemoTime;

        /// <summary>
        /// Set by -p, -t, -c or -e once File.Exists passes. For -c and -e it is stored before the
        /// remaining checks, so a later false return can still leave it set.
        /// </summary>
        private static string m_zFilespec;
        /// <summary>
        /// Lowercased target format from -c; SaveFile uses it for the output path and for the
        /// writer, and nothing here validates it.
        /// </summary>
        private static string m_zFileFormat;

        /// <summary>
        /// Set by -n under -c or by -normalize under -e; both ConvertFile and EditFile read it.
        /// </summary>
        private static bool m_nDoNormalize;
        private static bool m_nDoResample;
        /// <summary>
        /// Filled from a -r modifier, for example "-r512x256" gives width 512 and length 256.
        /// int.TryParse accepts negative or zero values, so these are not range checked here.
        /// </summary>
        private static int m_iResampleWidth;
        private static int m_iResampleLength;

        /// <summary>
        /// Edit modifiers; the -e branch sets at most one of them per parse.
        /// </summary>
        private static bool m_nDoAutoExposure;
        private static bool m_nDoFlipHorz;
        private static bool m_nDoFlipVert;
        private static bool m_nDoRotate90;
        private static bool m_nDoRotate180;
        private static bool m_nDoRotate270;

        public static bool HasCommandLine {
            get { return m_nHasCommandLine; }
        }

        public static bool DoOpenProjectFile {
            get { return m_nDoOpenProjectFile; }
        }

        public static bool DoOpenTerrainFile {
            get { return m_nDoOpenTerrainFile; }
        }

        public static bool DoShowHelp {
            get { return m_nDoShowHelp; }
        }

        public static bool DoConvertFile {
            get { return m_nDoConvertFile; }
        }

        public static bool DoEditFile {
            get { return m_nDoEditFile; }
        }

        public static bool DoExtendDemoTime {
            get { return m_nDoExtendDemoTime; }
        }

        public static string Filespec {
            get { return m_zFilespec; }
        }

        /// <summary>
        /// Returns false on a malformed option or a missing file, and true when there are no
        /// options or the option was accepted. Only argument 1 selects the action, compared after
        /// lowercasing, so "-H" works like "-h".
        /// </summary>
        public static bool GetCommandLine() {
            m_zaCommandLineArgs = System.Environment.GetCommandLineArgs();

            if( m_zaCommandLineArgs == null ) {
                return true;
            }

            if( m_zaCommandLineArgs.Length == 0 ) {
                return true;
            }

            // only the program name specified
            if( m_zaCommandLineArgs.Length == 1 ) {
                return true;
            }

            if( m_zaCommandLineArgs.Length <= 1 ) {
                return false;
            }
            var zArg1 = m_zaCommandLineArgs[1];
            zArg1 = zArg1.ToLower();

            // Sets the flag on Startup rather than on this class, so startup code reads it from
            // there.
            if( zArg1.Equals( "-s" ) ) {           // bypass startup checks
                m_nHasCommandLine = true;
                Startup.DoBypassStartupChecks = true;
                return true;
            }

            if( zArg1.Equals( "-h" ) ) {           // show help
                m_nHasCommandLine = true;
                m_nDoShowHelp = true;
                return true;
            }

            if( zArg1.Equals( "-p" ) ) {

                // The file argument is required, so "app -p" (Length 2) returns false.
                if( m_zaCommandLineArgs.Length <= 2 ) {
                    return false;
                }
                var zProjectFilespec = m_zaCommandLineArgs[2];

                if( !File.Exists( zProjectFilespec ) ) {
                    return false;
                }

                m_nHasCommandLine = true;
                m_nDoOpenProjectFile = true;
                m_zFilespec = zProjectFilespec;
                return true;
            }

            if( zArg1.Equals( "-t" ) ) {

                if( m_zaCommandLineArgs.Length <= 2 ) {
                    return false;
                }
                var zTerrainFilespec = m_zaCommandLineArgs[2];

                if( !File.Exists( zTerrainFilespec ) ) {
                    return false;
                }

                m_nHasCommandLine = true;
                m_nDoOpenTerrainFile = true;
                m_zFilespec = zTerrainFilespec;
                return true;
            }

            // convert
            if( zArg1.Equals( "-c" ) ) {

                // Convert needs a file and a format, so at least four entries, for example "app -c
                // in.png tif".
                if( m_zaCommandLineArgs.Length <= 3 ) {
                    return false;
                }
                var zFilespec = m_zaCommandLineArgs[2];

                if( string.IsNullOrEmpty( zFilespec ) ) {
                    return false;
                }

                if( !File.Exists( zFilespec ) ) {
                    return false;
                }
                m_zFilespec = zFilespec;

                var zFileFormat = m_zaCommandLineArgs[3];

                if( string.IsNullOrEmpty( zFileFormat ) ) {
                    return false;
                }
                m_zFileFormat = zFileFormat.ToLower();

                // optional modifiers
                if( m_zaCommandLineArgs.Length >= 5 ) {
                    var zModifier1 = m_zaCommandLineArgs[4];
                    zModifier1 = zModifier1.ToLower();

                    if( zModifier1.Equals( "-n" ) ) {               // normalize
                        m_nDoNormalize = true;
                    } else if( Stringx.Left( zModifier1, 2 ) == "-r" ) {        // resample
                        var zResampleData = Stringx.Mid( zModifier1, 2 );

                        if( zResampleData == null ) {
                            return false;
                        }

                        string[] zaSplits;

                        // Commas are tried before "x", and lowercasing already turned "X" into
                        // "x", so "512,256", "512x256" and "512X256" all split in two. "512x256x2"
                        // fails the length check below.
                        if( zResampleData.Contains( "," ) ) {
                            zaSplits = zResampleData.Split( ',' );
                        } else if( zResampleData.Contains( "x" ) ) {
                            zaSplits = zResampleData.Split( 'x' );
                        } else {
                            return false;
                        }

                        if( zaSplits == null ) {
                            return false;
                        }

                        if( zaSplits.Length != 2 ) {
                            return false;
                        }

                        // Both parts must parse as integers, so "-r512xabc" returns false and
                        // leaves the resample fields untouched.
                        if( !int.TryParse( zaSplits[0], out int iWidth ) || !int.TryParse( zaSplits[1], out int iLength ) ) {
                            return false;
                        }

                        m_nDoResample = true;
                        m_iResampleWidth = iWidth;
                        m_iResampleLength = iLength;
                    } else {
                        return false;
                    }
                }

                // The sixth argument accepts only a resample spec. "-n -r512x256" is valid and
                // "-r512x256 -n" is rejected, and two -r specs leave the second one's size.
                if( m_zaCommandLineArgs.Length >= 6 ) {
                    var zModifier2 = m_zaCommandLineArgs[5];
                    zModifier2 = zModifier2.ToLower();

                    if( Stringx.Left( zModifier2, 2 ) == "-r" ) {        // resample
                        var zResampleData = Stringx.Mid( zModifier2, 2 );

                        if( zResampleData == null ) {
                            return false;
                        }

                        string[] zaSplits;

                        if( zResampleData.Contains( "," ) ) {
                            zaSplits = zResampleData.Split( ',' );
                        } else if( zResampleData.Contains( "x" ) ) {
                            zaSplits = zResampleData.Split( 'x' );
                        } else {
                            return false;
                        }

                        if( zaSplits == null ) {
                            return false;
                        }

                        if( zaSplits.Length != 2 ) {
                            return false;
                        }

                        if( !int.TryParse( zaSplits[0], out int iWidth ) || !int.TryParse( zaSplits[1], out int iLength ) ) {
                            return false;
                        }

                        m_nDoResample = true;
                        m_iResampleWidth = iWidth;
                        m_iResampleLength = iLength;
                    } else {
                        return false;
                    }
                }

                // Set only after every convert check has passed, so a false return never requests
                // a conversion.
                m_nDoConvertFile = true;

                return true;
            }

            // edit
            if( zArg1.Equals( "-e" ) ) {

                // Edit needs a file and one modifier; arguments after index 3 are ignored.
                if( m_zaCommandLineArgs.Length <= 3 ) {
                    return false;
                }

                var zFilespec = m_zaCommandLineArgs[2];

                if( string.IsNullOrEmpty( zFilespec ) ) {
                    return false;
                }

                if( !File.Exists( zFilespec ) ) {
                    return false;
                }
                m_zFilespec = zFilespec;

                var zModifier = m_zaCommandLineArgs[3];

                if( string.IsNullOrEmpty( zModifier ) ) {
                    return false;
                }
                zModifier = zModifier.ToLower();

                // at least one modifier
                if( zModifier.Equals( "-autoexposure" ) ) {
                    m_nDoAutoExposure = true;
                    m_nDoEditFile = true;
                    return true;
                }

                if( zModifier.Equals( "-fliphorz" ) ) {
                    m_nDoFlipHorz = true;
                    m_nDoEditFile = true;
                    return true;
                }

                if( zModifier.Equals( "-flipvert" ) ) {
                    m_nDoFlipVert = true;
                    m_nDoEditFile = true;
                    return true;
                }

                if( zModifier.Equals( "-normalize" ) ) {
                    m_nDoNormalize = true;
                    m_nDoEditFile = true;
                    return true;
                }

                if( zModifier.Equals( "-rotate90" ) ) {
                    m_nDoRotate90 = true;
                    m_nDoEditFile = true;
                    return true;
                }

                if( zModifier.Equals( "-rotate180" ) ) {
                    m_nDoRotate180 = true;
                    m_nDoEditFile = true;
                    return true;
                }

                if( zModifier.Equals( "-rotate270" ) ) {
                    m_nDoRotate270 = true;
                    m_nDoEditFile = true;
                    return true;
                }
            }

            // extend demo
            if( zArg1.Equals( "-xd" ) ) {
                // Takes no further arguments and leaves HasCommandLine false.
                m_nDoExtendDemoTime = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Converts the source file into the requested format. The source format comes from the
        /// file's extension; the output path is derived from it and the target format, so a
        /// same-named file, the source too, is replaced (a backup is kept when backups are on).
        /// </summary>
        public static bool ConvertFile() {
            // get format of original file
            var nFileFormatIndex = FileFormatIndex.IndexFromExtension( Extension.GetExtension( m_zFilespec ) );

            // load file
            Datamap oDatamap = new();

            // Passes the format index found from the extension, so a file whose extension matches
            // no format depends on how LoadDatamap treats that index.
            if( !LoadFile.LoadDatamap( m_zFilespec, nFileFormatIndex, oDatamap ) ) {
                return false;
            }

            // modify
            if( m_nDoNormalize ) {
                // Normalize runs before resampling, so the resampled grid is built from the
                // normalized values.
                oDatamap.Normalize();
            }

            if( m_nDoResample ) {
                var oResample = new Resample();
                // Passes no BackgroundWorker.
                oResample.Execute( oDatamap, m_iResampleWidth, m_iResampleLength, Resample.EQuality.Normal, (BackgroundWorker)null );
            }

            // save file
            return SaveFile.SaveDatamap( SaveFile.GetSaveFilespec( m_zFilespec, m_zFileFormat ), m_zFileFormat, oDatamap );
        }

        /// <summary>
        /// Loads m_zFilespec without a format index and applies the recorded modifiers in a fixed
        /// order: auto exposure, horizontal flip, vertical flip, the rotations, then normalize. It
        /// then overwrites the same file, and returns false if the load fails or whatever
        /// SaveDatamap returns. The -e branch sets only one modifier, so the order matters only
        /// when flags remain from an earlier parse.
        /// </summary>
        public static bool EditFile() {
            // load file
            Datamap oDatamap = new();

            if( !LoadFile.LoadDatamap( m_zFilespec, oDatamap ) ) {
                return false;
            }

            // modify
            if( m_nDoAutoExposure ) {
                var oEq = new EqHistogram();
                oEq.Execute( oDatamap );
            }

            if( m_nDoFlipHorz ) {
                var oFlip = new FlipHorizontal();
                oFlip.Execute( oDatamap, null );
            }

            if( m_nDoFlipVert ) {
                var oFlip = new FlipVertical();
                oFlip.Execute( oDatamap, null );
            }

            if( m_nDoRotate90 ) {
                var oRotate = new RotateClockwise();
                oRotate.Execute( oDatamap, null );
            }

            if( m_nDoRotate180 ) {
                var oRotate = new Rotate180();
                oRotate.Execute( oDatamap, null );
            }

            if( m_nDoRotate270 ) {
                var oRotate = new RotateCounterclockwise();
                oRotate.Execute( oDatamap, null );
            }

            if( m_nDoNormalize ) {
                oDatamap.Normalize();
            }

            // Called before SaveDatamap writes to the same path, so any backup is taken from the
            // unedited file still on disk.
            Filex.CreateFileBackup( m_zFilespec );

            // save file
            return SaveFile.SaveDatamap( m_zFilespec, oDatamap );
        }
    }
}
