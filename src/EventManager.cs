using System.Collections.Generic;
using UnityEngine.Events;

/// <summary>
/// Holds one UnityEvent for each Events value. The entry is created when the first listener for
/// that value is added.
/// </summary>
public class EventManager : Singleton<EventManager> {

    public enum Events
    {
        CAMBIO_IDIOMA,
        GUARDAR_LOCAL,
        CARGAR_LOCAL,
        CARGAR_LOCAL_LISTO
    };

    //Dictionary of all the events
    private Dictionary<Events, UnityEvent> eventDictionary = new Dictionary<Events, UnityEvent>();



    /// <summary>
    /// Allows to listen for a specified eventName
    /// </summary>
    /// <param name="eventName">Event name.</param>
    /// <param name="listener">Listener.</param>
    public void StartListening(Events eventName, UnityAction listener)
    {
        UnityEvent thisEvent = null;
        if (eventDictionary.TryGetValue(eventName, out thisEvent))
        {
            // UnityEvent keeps duplicates, so adding the same listener twice makes it run twice on
            // each trigger.
            thisEvent.AddListener(listener);
        }
        else
        {
            thisEvent = new UnityEvent();
            thisEvent.AddListener(listener);
            eventDictionary.Add(eventName, thisEvent);
        }
    }

    /// <summary>
    /// Allows to stop listenting for a specified eventName
    /// </summary>
    /// <param name="eventName">Event name.</param>
    /// <param name="listener">Listener.</param>
    public void StopListening(Events eventName, UnityAction listener)
    {
        // Returns without work when this instance compares equal to null, so calls made during
        // teardown do nothing.
        if (this == null)
        {
            return;
        }
        UnityEvent thisEvent = null;
        if (eventDictionary.TryGetValue(eventName, out thisEvent))
        {
            thisEvent.RemoveListener(listener);
        }
    }

    /// <summary>
    /// Triggers the event.
    /// </summary>
    /// <param name="eventName">Event name.</param>
    public void TriggerEvent(Events eventName)
    {
        // Triggering an event that never had a listener does nothing. An entry whose listeners
        // were all removed stays in the dictionary and invokes nothing.
        UnityEvent thisEvent = null;
        if (eventDictionary.TryGetValue(eventName, out thisEvent))
        {
            thisEvent.Invoke();
        }
    }
}
