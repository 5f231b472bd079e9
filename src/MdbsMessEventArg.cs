/*
 * Event argument that carries one text message to its subscribers.
 */
using System;

namespace CALDAVIA
{
    public class MdbsMessEventArg : EventArgs
    {
        public string Message { get; set; }

        public MdbsMessEventArg(string message)
        {
            Message = message;
        }
    }
}
