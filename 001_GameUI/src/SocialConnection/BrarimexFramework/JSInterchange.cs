/*
 * Runs request and reply calls to page JavaScript through Application.ExternalCall, matching each
 * reply to its request by a transaction id. ask numbers the call, stores its callback in a pending
 * list and sends the id as the first argument. The page later hands onReply one string of keys and
 * values joined by a single separator character. onReply parses it, reads "txid", takes the
 * matching pending entry out of the list and invokes its callback with the whole parsed map.
 * Requests that never get a reply stay in the list.
 */
using System;
using System.Collections.Generic;

namespace SocialConnection.BrarimexFramework
{
    public class JSInterchange
    {
        public delegate void Callback(System.Collections.Generic.IDictionary<string, string> args);

        private struct Transaction
        {
            public int txid;
            public Callback callback;
        }

        private int txidGen = 0;
        private string endpoint;
        private List<Transaction> txs = new List<Transaction>();
        /// <summary>
        /// Removal swaps the found entry with the last one, so list order is not kept. A second
        /// reply with the same txid finds nothing and is dropped.
        /// </summary>
        private Transaction? getTransaction(int txid)
        {
            for (int i = txs.Count-1; i >= 0; i--)
            {
                if (txs[i].txid == txid)
                {
                    var tx = txs[i];
                    txs[i] = txs[txs.Count - 1];
                    txs.RemoveAt(txs.Count - 1);
                    return tx;
                }
            }
            return null;
        }

        public JSInterchange(string endpoint)
        {
            this.endpoint = endpoint;
        }

        public void ask(object[] arguments, Callback callback)
        {
            // Pre-increment makes the first id 1. Ids are unique only within one instance.
            int txid = ++txidGen;
            txs.Add(new Transaction() { txid = txid, callback = callback });
            var args = new object[arguments.Length + 1];
            // Copying at offset 1 leaves slot 0 for the txid. For example, arguments {m} become
            // {"1", m} on the first call.
            arguments.CopyTo(args, 1);
            args[0] = txid.ToString();
            UnityEngine.Application.ExternalCall(endpoint, args);
        }

        public void onReply(string args)
        {
            var arguments = parseArguments(args);

            string argTXID;
            // A reply with no "txid" key is dropped without a log.
            if (!arguments.TryGetValue("txid", out argTXID))
                return;

            int txid;
            if (!int.TryParse(argTXID, out txid))
            {
                Log.Warning("error parsing argTXID: " + argTXID + " args: " + args);
                return;
            }

            var tx = getTransaction(txid);
            // Unknown or already answered ids are ignored.
            if (tx == null)
                return;

            // A null callback is allowed; the entry is still removed.
            if (tx.Value.callback != null)
                tx.Value.callback(arguments);
        }

        public static IDictionary<string, string> parseArguments(string input)
        {
            IDictionary<string, string> result = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(input))
            {
                var kv = input.Split(new char[] { 'ÿ' });
                // For example, three fields "a", "1", "b" throw here. A repeated key throws from
                // Dictionary.Add.
                if (kv.Length % 2 != 0)
                    throw new Exception("input fields is not even! It should be even because it's key-value");

                // Four fields give the pairs (0,1) and (2,3). A null or empty input returns an
                // empty map.
                for (int i = 0; i * 2 < kv.Length; i++)
                    result.Add(kv[i * 2], kv[i * 2 + 1]);
            }
            return result;
        }
    }
}
