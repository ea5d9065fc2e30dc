/*
 * A set of static entry points for alerts, yes/no popups, dismissal, notifications, toasts and
 * test messages. It keeps no state. Unlike GameManager.ShowAlertView, its alert takes an explicit
 * OK button label.
 */
using UnityEngine;
using System;

public class PopupManager
{
    public static void ShowAlertView(string title, string message, string okText, Action okCallback = null)
    {
    }

    public static void ShowYesNoPopup(string title, string message, string okText, string cancelText, Action okCallback = null, Action cancelCallback = null)
    {
    }

    public static void DismissLastPopup()
    {
    }

    /// <summary>
    /// The fire time is a System.DateTime.
    /// </summary>
    public static void SendNotification(string title, string message, DateTime time)
    {
    }


    public static void ShowToast(string message)
    {
    }

    /// <summary>
    /// Takes an object name, a method name and a string parameter, passed as three separate
    /// strings.
    /// </summary>
    public static void TestSendMessage(string objName, string methodName, string paramText)
    {
    }

    public static void SendMessageToHandler()
    {
    }
}
