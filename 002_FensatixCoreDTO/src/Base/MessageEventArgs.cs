/*
 * Event arguments that carry one read-only message string set at construction.
 */
using System;

namespace Fensatix.Core.DTO.Base
{
    public class MessageEventArgs : EventArgs
    {
        public string Message => message;
        private readonly string message;

        public MessageEventArgs(string message)
        {
            this.message = message;
        }
    }
}
