using System;

namespace QUAMERA.HMES
{
  /// <summary>
  /// This class allows the callee to cache any error that presents itself in a call. If the callee only cares about success (no error string), then they
  /// simply check for failure with IsSuccess, or they can request the error string to display or package up along with the success/failure code
  /// for a response.
  /// </summary>
  internal static class ErrorManager
  {
    #region Boolean

    /// <summary>
    /// Tell us if a method failed due to an error. This is dictated by if the error has been cleared or not
    /// </summary>
    public static Boolean IsSuccess
    {
      // State is static and shared across the whole process, so a later SetError or ClearError
      // from any caller replaces the stored result.
      get { return m_nIsSuccess; }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Clears the stored error string and sets IsSuccess to true
    /// </summary>
    public static void ClearError()
    {
      m_nIsSuccess = true;
      m_zErrorString = null;
      m_zErrorSource = null;
      m_zExceptionMessage = null;
      m_zExceptionString = null;
    }

    /// <summary>
    /// Returns the error string. May be Null or Empty indicating no error. If that is not the case, then there was a failure and IsSuccess
    /// will be false
    /// </summary>
    public static String GetError()
    {
      return m_zErrorString;
    }

    /// <summary>
    /// Set an error to the cache. This means success fails
    /// </summary>
    public static void SetError(String zErrorString)
    {
      m_zErrorString = zErrorString;
      m_zErrorSource = null;
      m_zExceptionString = null;
      m_zExceptionMessage = null;
      m_nIsSuccess = false;

      WriteErrorToEventLog();
    }

    /// <summary>
    /// Set an exception error to the cache. This means success fails
    /// </summary>
    public static void SetError(String zErrorString, Exception oException)
    {
      m_zErrorString = zErrorString;

      // if we don't pass an exception that's okay. This allow us to call SetError when no exception is present
      if (oException == null)
      {
        m_zErrorSource = null;
        m_zExceptionMessage = null;
        m_zExceptionString = null;
      }
      else
      {
        // TargetSite can be null, for example on an exception that was never thrown, and then this
        // line throws a NullReferenceException.
        m_zErrorSource = Stringx.JoinWithPeriod(Stringx.OnlyLettersAndDigits(oException.TargetSite.DeclaringType.Name), Stringx.OnlyLettersAndDigits(oException.TargetSite.Name));
        m_zExceptionMessage = oException.Message;
        m_zExceptionString = oException.ToString();
      }

      m_nIsSuccess = false;

      WriteErrorToEventLog();
    }

    /// <summary>
    /// Set a parameter exception to the cache. This means success fails
    /// </summary>
    public static void SetError(String zErrorString, System.Reflection.MethodBase oMethodBase)
    {
      m_zErrorString = zErrorString;

      if (oMethodBase == null)
      {
        m_zErrorSource = null;
        m_zExceptionMessage = null;
        m_zExceptionString = null;
      }
      else
      {
        // DeclaringType can be null for a global method, which would throw here.
        m_zErrorSource = Stringx.JoinWithPeriod(oMethodBase.DeclaringType.Name, oMethodBase.Name);
        m_zExceptionMessage = null;
        m_zExceptionString = null;
      }

      m_nIsSuccess = false;

      WriteErrorToEventLog();
    }

    /// <summary>
    /// Set a detailed exception to the cache. This means success fails
    /// </summary>
    public static void SetError(String zErrorString, String zErrorSource, String zExceptionMessage, String zExceptionString)
    {
      m_zErrorString = zErrorString;
      m_zErrorSource = zErrorSource;
      m_zExceptionMessage = zExceptionMessage;
      m_zExceptionString = zExceptionString;

      m_nIsSuccess = false;

      WriteErrorToEventLog();
    }

    /// <summary>
    /// Display a message box containing the error string if there is an error and the error string is set
    /// </summary>
    public static void ShowErrorMsgbox()
    {
      // Only the first call after an error shows anything, because the error is cleared at the
      // end.
      if (m_nIsSuccess)
      {
        return;
      }

      // if there is no exception string, show the regular warning msgbox. Otherwise show the one that also contains the exception string or details
      if (String.IsNullOrEmpty(m_zExceptionMessage))
      {
        DevExpressx.MessageBoxx.Exclamation(m_zErrorString);
      }
      else
      {
        DevExpressx.MessageBoxx.Details(m_zErrorString, m_zExceptionMessage);
      }

      // Clearing after display keeps the same error from being shown twice.
      ClearError();
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// Write the error string to the event log
    /// </summary>
    private static void WriteErrorToEventLog()
    {
      String zErrorSource;
      if (!String.IsNullOrEmpty(m_zErrorSource))
      {
        zErrorSource = m_zErrorSource;
      }
      else
      {
        // A missing source is written with a resource placeholder so the log entry always carries
        // a source.
        zErrorSource = Properties.Resources.zErrorManager_SourceNotSpecified;
      }

      // String.Copy throws on null, so SetError called with a null error string fails here after
      // the state has already been stored.
      String zErrorString = String.Copy(m_zErrorString);

      // include additional error information depending on the event logging level
      switch (EventLog.DataLog.LoggingLevel)
      {
        // Debug logging appends the full exception text including the stack trace; every other
        // level appends only the message.
        case EventLog.DataLog.ELoggingLevel.Debug:
          {
            if (!String.IsNullOrEmpty(m_zExceptionString))
            {
              zErrorString += " : " + m_zExceptionString;
            }
          }
          break;

        default:
          {
            if (!String.IsNullOrEmpty(m_zExceptionMessage))
            {
              zErrorString += " : " + m_zExceptionMessage;
            }
          }
          break;
      }

      EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Error, EventLog.DataLog.EEventID.Error_General, zErrorSource, zErrorString);
    }
    #endregion

    #region Private Fields

    /// <summary>
    /// Starts true so IsSuccess reports success before any error has been set.
    /// </summary>
    private static Boolean m_nIsSuccess = true;
    private static String m_zErrorString;
    private static String m_zErrorSource;
    private static String m_zExceptionMessage;
    private static String m_zExceptionString;

    #endregion
  }
}
