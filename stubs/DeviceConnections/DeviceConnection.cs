// Stand-in for the USB card reader's connection (DeviceConnections): no reader can be attached here.
// The card presented is the number written in the file the CardReaderFile setting names; a card is
// read once, so the file is emptied when its card is reported. Asked to read, the reader reports the
// card through OnVerifyRFIDCard, or OnError when none is presented; connected, it reports each card
// presented from then on.
using System;
using System.IO;
using System.Windows.Forms;

namespace DeviceConnections
{
    public class RFIDCardVerifyEventArgs : EventArgs
    {
        public RFIDCardVerifyEventArgs(string cardNumber) { CardNumber = cardNumber; }
        public string CardNumber { get; }
    }

    public class DeviceConnErrorEventArgs : EventArgs
    {
        public DeviceConnErrorEventArgs(string message) { Message = message; }
        public string Message { get; }
    }

    public class DeviceConnection
    {
        private Timer watch;

        public DeviceConnection(string address) { Address = address; }

        public string Address { get; }

        public event EventHandler<RFIDCardVerifyEventArgs> OnVerifyRFIDCard;
        public event EventHandler<DeviceConnErrorEventArgs> OnError;

        public void ReadCard()
        {
            if (!Report())
                OnError?.Invoke(this, new DeviceConnErrorEventArgs("Nenhum cartão presente no leitor " + Address + "."));
        }

        /// <summary>Reports each card presented from now on, until Disconnect.</summary>
        public void Connect()
        {
            if (watch != null) return;
            watch = new Timer { Interval = 500 };
            watch.Tick += (s, e) => Report();
            watch.Start();
        }

        public void Disconnect()
        {
            watch?.Dispose();
            watch = null;
        }

        private bool Report()
        {
            string file = Access.Track.Properties.Settings.Default.CardReaderFile;
            string card = File.Exists(file) ? File.ReadAllText(file).Trim() : "";
            if (card.Length == 0) return false;
            File.WriteAllText(file, "");
            OnVerifyRFIDCard?.Invoke(this, new RFIDCardVerifyEventArgs(card));
            return true;
        }
    }
}
