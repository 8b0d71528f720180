// Stand-in for the SMS gateway, a service that can't be had here. Each message sent is appended, with
// the phone number it goes to, as one line "number;message" to the outbox file the SmsOutboxFile
// setting names.
using System;
using System.IO;

namespace SmsGateway
{
    public class SmsSender
    {
        public void Send(string phoneNumber, string message)
        {
            File.AppendAllText(Access.Track.Properties.Settings.Default.SmsOutboxFile, phoneNumber + ";" + message + Environment.NewLine);
        }
    }
}
