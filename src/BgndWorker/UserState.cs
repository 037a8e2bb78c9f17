/*
 * Packs the values one progress update can carry: a build percentage, an information text, a
 * thread count and a cancel-allowed flag. Each value is paired with a Change flag that records
 * whether it was supplied. The constructors and the value setters raise the matching flag, so a
 * reader can act on the marked fields and leave the others alone.
 */
using QUAMERA.HMES;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace QUAMERA.HMES.BgndWorker
{
  class UserState
  {
    /// <summary>
    /// Each value field is paired with the Change flag just above it; the flag, not the value, says
    /// whether it was set, since an unset value keeps its default of 0, null or false.
    /// </summary>
    bool m_nChangeBuildProgressPercent;
    int m_iBuildProgressPercent;

    bool m_nChangeInformationText;
    string m_zInformationText;

    bool m_nChangeThreadCount;
    int m_iThreadCount;

    bool m_nChangeCanCancel;
    bool m_nCanCancel;


    public UserState()
    {
    }

    /// <summary>
    /// Takes a short so it does not clash with the int thread-count constructor: an int argument
    /// such as 50 binds to UserState(int) and sets ThreadCount, so a percentage must be passed as a
    /// short to land here.
    /// </summary>
    public UserState(short sBuildProgressPercent)
    {
      m_iBuildProgressPercent = sBuildProgressPercent;
      m_nChangeBuildProgressPercent = true;
    }

    public UserState(string zInformationText)
    {
      m_zInformationText = zInformationText;
      m_nChangeInformationText = true;
    }

    public UserState(int iThreadCount)
    {
      m_iThreadCount = iThreadCount;
      m_nChangeThreadCount = true;
    }

    public UserState(bool nCanCancel)
    {
      m_nCanCancel = nCanCancel;
      m_nChangeCanCancel = true;
    }

    public UserState(int iThreadCount, bool nCanCancel)
    {
      m_iThreadCount = iThreadCount;
      m_nChangeThreadCount = true;

      m_nCanCancel = nCanCancel;
      m_nChangeCanCancel = true;
    }

    public UserState(string zInformationText, int iThreadCount, bool nCanCancel)
    {
      m_zInformationText = zInformationText;
      m_nChangeInformationText = true;

      m_iThreadCount = iThreadCount;
      m_nChangeThreadCount = true;

      m_nCanCancel = nCanCancel;
      m_nChangeCanCancel = true;
    }

    /// <summary>
    /// The Change properties can be written directly, so a flag can be cleared without touching its
    /// value.
    /// </summary>
    public bool ChangeBuildProgressPercent
    {
      get
      {
        return m_nChangeBuildProgressPercent;
      }

      set
      {
        m_nChangeBuildProgressPercent = value;
      }
    }

    public int BuildProgressPercent
    {
      get
      {
        return m_iBuildProgressPercent;
      }

      set
      {
        m_iBuildProgressPercent = value;

        m_nChangeBuildProgressPercent = true;
      }
    }


    public bool ChangeInformationText
    {
      get
      {
        return m_nChangeInformationText;
      }

      set
      {
        m_nChangeInformationText = value;
      }
    }

    public string InformationText
    {
      get
      {
        return m_zInformationText;
      }

      set
      {
        m_zInformationText = value;

        m_nChangeInformationText = true;
      }
    }


    public bool ChangeThreadCount
    {
      get
      {
        return m_nChangeThreadCount;
      }

      set
      {
        m_nChangeThreadCount = value;
      }
    }

    public int ThreadCount
    {
      get
      {
        return m_iThreadCount;
      }

      set
      {
        m_iThreadCount = value;

        m_nChangeThreadCount = true;
      }
    }


    public bool ChangeCanCancel
    {
      get
      {
        return m_nChangeCanCancel;
      }

      set
      {
        m_nChangeCanCancel = value;
      }
    }

    public bool CanCancel
    {
      get
      {
        return m_nCanCancel;
      }

      set
      {
        m_nCanCancel = value;

        m_nChangeCanCancel = true;
      }
    }

    /// <summary>
    /// Stores all four values and raises the change flags for text, thread count and cancel; the
    /// progress flag keeps whatever it held before.
    /// </summary>
    public void SetProperties(int iBuildProgressPercent, string zInformationText, int iThreadCount, bool nCanCancel)
    {
      m_iBuildProgressPercent = iBuildProgressPercent;
      m_zInformationText = zInformationText;
      m_nChangeInformationText = true;
      m_iThreadCount = iThreadCount;
      m_nChangeThreadCount = true;
      m_nCanCancel = nCanCancel;
      m_nChangeCanCancel = true;
    }
  }
}
