/*
 * Walks a WordCollection by index for non-generic enumeration. Current is default(Word) until
 * MoveNext first succeeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace EvbeTra {
    class WordCollectionEnumerator : IEnumerator {
        object IEnumerator.Current {
            get { return current; }
        }
        
        public WordCollectionEnumerator() { }

        /// <summary>
        /// Index -1 places the enumerator before the first item. The parameterless constructor
        /// leaves collection null, so MoveNext needs this one.
        /// </summary>
        public WordCollectionEnumerator(WordCollection collection) {
            this.collection = collection;
            this.index = -1;
            this.current = default(Word);
        }

        public void Dispose() {
            this.collection = null;
            this.current = default(Word);
            this.index = -1;
        }

        /// <summary>
        /// Count is read on each call. Past the end, the index keeps growing and every call returns
        /// false, while current keeps the last item.
        /// </summary>
        public bool MoveNext() {
            if (++index >= collection.Count)
                return false;
            else
                current = collection[index];

            return true;
        }

        public void Reset() {
            current = default(Word);
            index = -1;
        }

        private WordCollection collection;
        private int index;
        private object current;
    }
}
