/*
 * Wraps one Unity WWW request at a time and exposes its completion, success, text, bytes and
 * progress to a caller that polls it each frame.
 */
using System;
using UnityEngine;

namespace loader
{
    public class WWWLoader
    {
        private WWW mWWW;
        public WWWLoader()
        {

        }

        public void Load(string _url)
        {
            // Any earlier request is disposed, and the tick value appended as a query makes every
            // request URL distinct.
            mWWW?.Dispose();
            mWWW = new WWW(_url + "?time=" + DateTime.Now.Ticks);
        }

        public bool IsDone()
        {
            if (mWWW == null)
            {
                return false;
            }

            return mWWW.isDone;
        }

        public bool IsSuccess()
        {
            if (mWWW == null)
            {
                return false;
            }

            // A request that finished with an error counts as done but not successful, which is
            // the case the caller's retry loops check for.
            return mWWW.isDone && string.IsNullOrEmpty(mWWW.error);
        }

        public string GetText()
        {
            return mWWW.text;
        }

        public byte[] GetBytes()
        {
            return mWWW.bytes;
        }

        public float GetProgress()
        {
            return mWWW.progress;
        }
    }
}
