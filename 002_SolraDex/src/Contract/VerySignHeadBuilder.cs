/*
 * Builds the message head for a contract VerifyStatus call: fixed routing constants plus the
 * caller's user and application name, with a new GUID on each SetMessage call. Head returns the
 * same instance every time, so its fields stay null until SetMessage runs.
 */
using System;
using SolraDex.TsBus;

namespace SolraDex.Contract
{
    public class VerySignHeadBuilder : IHeadMessageBuilder
    {
        private const string BusVersion = "02.001.001";
        private const string Destination = @"SOLRADEX\MDAL";
        private const string DestModule = "Contracts";
        private const string DestCommand = "VerifyStatus";

        private MessageHead _head;

        public VerySignHeadBuilder()
        {
            _head = new MessageHead();
        }

        public void SetMessage(string user, string applCaller)
        {
            _head.User = user;
            _head.Version = BusVersion;
            _head.ApplicationCaller = applCaller;
            _head.ApplicationCode = Destination;
            _head.Module = DestModule;
            _head.Command = DestCommand;
            // Calling SetMessage again overwrites the identifier on the shared head, so each
            // request needs its own call.
            _head.CallIdentifier = Guid.NewGuid().ToString();
        }

        public MessageHead Head
        {
            get
            {
                return _head;
            }
        }
    }
}
