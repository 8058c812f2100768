/*
 * Reads owner 1 from a controller on the serial port given as the only argument, then prints its
 * phone and its call, SMS, arm/disarm and answer/reject settings. It returns 2 for a wrong
 * argument count, 1 when ConnectionStatus is false after Connect, and 0 after printing.
 */
using System;
using ComCommunicator;
using Encoders;

namespace ReadOwner
{
    /// <summary>
    /// Reads owner 1 of a GC_101_SIM900 controller over a serial port and prints it.
    /// Usage: ReadOwner.exe PORT
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: ReadOwner.exe PORT");
                return 2;
            }
            Communicator communicator = new Communicator("\r\n", "|");
            // Communicator raises these without a null check, so all three need a subscriber.
            communicator.ConnectionEstablished += (s, e) => Console.WriteLine("connected to " + args[0]);
            communicator.ConnectionLost += (s, e) => Console.WriteLine("disconnected");
            communicator.DataReceivedToLog += (s, e) => Console.Error.WriteLine(e.MessageText.TrimEnd());

            communicator.Connect(args[0]);
            if (!communicator.ConnectionStatus())
            {
                Console.Error.WriteLine("the controller did not answer");
                // Disconnect is called on this failure path too, not only after a successful read.
                communicator.Disconnect();
                return 1;
            }
            // The request for owner 1 is sent, and its reply text is handed whole to the Owner
            // constructor, whose fields are printed below.
            string answer = communicator.GetAnswer(GC_101_SIM900.Owner.RequestOwner(1));
            GC_101_SIM900.Owner owner = new GC_101_SIM900.Owner(answer);
            Console.WriteLine("owner " + owner.Id + ": phone " + owner.Phone);
            Console.WriteLine("calls " + owner.call + ", sms " + owner.sms + ", arm/disarm " + owner.on_off_guard
                + ", on answer: " + owner.action_answer + ", on reject: " + owner.action_reject);
            communicator.Disconnect();
            return 0;
        }
    }
}
