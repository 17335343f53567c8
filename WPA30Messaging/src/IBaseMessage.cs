/*
 * Common contract for every message: a response code, subject and action, a callback element ID, a
 * success flag, and keyed data that is read through GetData and checked with HasData.
 */
using System;

namespace WPA30Messaging
{
    public interface IBaseMessage
    {
        TMessageResponseCode Code { get; set; }
        TMessageSubject Subject { get; set; }
        TMessageAction Action { get; set; }
        BelteTroTypes.TGUIElementID CallbackID { get; set; }
        bool Successful { get; }

        object GetData(TMessageData key);
        bool HasData(TMessageData key);
    }
}
