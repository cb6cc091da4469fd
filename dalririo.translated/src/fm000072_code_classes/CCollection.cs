using System;
using System.Collections.Generic;
using System.Linq;

namespace dalririo.translated.fm000072_code_classes {
    /// <summary>
    /// A collection of objects by key, as the lookups of form 72 keep what they read: in the
    /// order added, or in the order of the keys when Sorted is set. Adding under a key that is
    /// already there replaces that item.
    /// </summary>
    public class CCollection {
        private readonly List<string> m_Keys = new List<string>();
        private readonly Dictionary<string, object> m_Items = new Dictionary<string, object>(StringComparer.Ordinal);

        public bool Sorted { get; set; }

        public int Count {
            get { return m_Keys.Count; }
        }

        public void Add(string bsKey, object oItem) {
            if (!m_Items.ContainsKey(bsKey)) {
                m_Keys.Add(bsKey);
            }
            m_Items[bsKey] = oItem;
        }

        public bool Contains(string bsKey) {
            return m_Items.ContainsKey(bsKey);
        }

        /// <summary>
        /// The item of the key; null when there is none.
        /// </summary>
        public object Item(string bsKey) {
            object oItem;
            return m_Items.TryGetValue(bsKey, out oItem) ? oItem : null;
        }

        public void Clear() {
            m_Keys.Clear();
            m_Items.Clear();
        }

        public IEnumerable<object> Values {
            get {
                IEnumerable<string> Keys = Sorted ? m_Keys.OrderBy(bsKey => bsKey, StringComparer.Ordinal) : (IEnumerable<string>)m_Keys;
                return Keys.Select(bsKey => m_Items[bsKey]).ToList();
            }
        }
    }
}
