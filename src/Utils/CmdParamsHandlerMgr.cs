/*
 * Maps command-line words to callbacks that run on a chosen synchronising object, such as a form.
 * RegCmd stores one shared entry under every given alias, after trimming and lowercasing it.
 * TriggerHandlers looks up the arguments in the same normalised form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace QRCodeTools.Utils
{
    public class CmdParamsHandlerMgr
    {
        public void RegCmd(Action delegateFn, ISynchronizeInvoke invokeThis, params string[] cmdParams)
        {
            if (cmdParams == null) return;

            var item = new HandlerEntry();
            item.SetSyncInvoker(invokeThis);
            item.SetCallback(delegateFn);
            foreach (var param in cmdParams)
            {
                if (param == null) continue;

                // Reusing a key replaces the earlier entry, so the most recent registration wins;
                // for example " Scan" and "scan" resolve to the same key.
                _handlerMap[param.Trim().ToLower()] = item;
            }
        }

        public bool TriggerHandlers(string[] args)
        {
            if (args == null || args.Length == 0) return false;

            // Arguments are checked in order and only the first one that matches runs; the rest
            // are ignored.
            foreach (var arg in args)
            {
                if (arg == null) continue;

                if (_handlerMap.TryGetValue(arg.Trim().ToLower(), out var item))
                {
                    // ISynchronizeInvoke.Invoke is synchronous, so this blocks until the callback
                    // has finished on the invoker's thread.
                    item.GetSyncInvoker().Invoke(item.GetCallback(), null);
                    return true;
                }
            }
            return false;
        }

        Dictionary<string, HandlerEntry> _handlerMap = new();

        private class HandlerEntry
        {
            private ISynchronizeInvoke _syncInvoker;
            private Action _callback;

            public ISynchronizeInvoke GetSyncInvoker()
            {
                return _syncInvoker;
            }

            public void SetSyncInvoker(ISynchronizeInvoke syncInvoker)
            {
                _syncInvoker = syncInvoker;
            }

            public Action GetCallback()
            {
                return _callback;
            }

            public void SetCallback(Action callback)
            {
                _callback = callback;
            }
        }
    }
}
