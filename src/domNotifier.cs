namespace Veltelio.Postprocessor.Dom
{
  /// <summary>
  /// The part of the document a notification comes from.
  /// </summary>
  public enum eContext
  {
    Uninitialised,
    ParameterValue
  }
}

namespace Veltelio.Postprocessor.Dom.Fundamental
{
  /// <summary>
  /// What a notification asks of its addressee.
  /// </summary>
  public enum eAction
  {
    eWarning
  }

  /// <summary>
  /// A read-only notification: the context and action it was made for, and its parameters.
  /// </summary>
  public interface INotification
  {
    eContext Context { get; }
    eAction Action { get; }
    object[] Parameters { get; }
  }

  /// <summary>
  /// Takes notifications; the calling program hands one in.
  /// </summary>
  public interface INotifier
  {
    void Notify(INotification a_notification);
  }

  /// <summary>
  /// An element that makes notifications in its own context.
  /// </summary>
  public interface INotifierElement
  {
    INotification CreateNotification(eAction a_action);
    INotification CreateNotification(eAction a_action, params object[] a_parameters);
  }

  public class domNotification : INotification
  {
    public domNotification(eContext a_context, eAction a_action, object[] a_parameters)
    {
      m_context = a_context;
      m_action = a_action;
      m_parameters = a_parameters;
    }

    #region INotification Members

    public eContext Context { get { return m_context; } }

    public eAction Action { get { return m_action; } }

    public object[] Parameters { get { return m_parameters; } }

    #endregion

    private readonly eContext m_context;
    private readonly eAction m_action;
    private readonly object[] m_parameters;
  }

  /// <summary>
  /// Makes notifications and hands them to their addressee.
  /// </summary>
  public static class domNotifier
  {
    public static INotification CreateNotification(eContext a_context, eAction a_action)
    {
      return new domNotification(a_context, a_action, new object[0]);
    }

    public static INotification CreateNotification(eContext a_context, eAction a_action, params object[] a_parameters)
    {
      return new domNotification(a_context, a_action, a_parameters);
    }

    public static void NotifyAddressee(INotifier a_addressee, INotification a_notification)
    {
      a_addressee.Notify(a_notification);
    }
  }
}
