/*
 * Keeps an ordered collection of CDisplayIcon objects in an untyped ArrayList and exposes it
 * through the generic IList interface, casting each item back to CDisplayIcon on the way out. Add
 * skips an icon the list already contains, while Insert and the indexer setter place items without
 * that check. Add and Remove are virtual, so derived classes can override them. BoundsPhysical
 * merges every icon's physical display rectangle into one enclosing rectangle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace CPLink3Config
{
    class CDisplayIconListBase : IList<CDisplayIcon>
    {
        ///<summary>The list of CDisplayIcon in rendering order.</summary>
        ArrayList m_list = new ArrayList();

        /// <summary>The physical bounding rectangle of all managed CDisplayIcon.</summary>
        public Rectangle BoundsPhysical
        {
            get
            {
                Rectangle bounds = System.Drawing.Rectangle.Empty;
                if (this.Count >= 1)
                {
                    // Seeding with the first icon instead of Rectangle.Empty keeps the origin
                    // (0,0) out of the union. The loop visits that first icon again, which leaves
                    // the result unchanged. For example, (100,0,50,50) and (200,10,50,50) give
                    // (100,0,150,60).
                    bounds = this[0].BoundPhysicalDisplay;
                    foreach (CDisplayIcon dispIcon in this)
                    {
                        bounds = Rectangle.Union(bounds, dispIcon.BoundPhysicalDisplay);
                    }
                }

                // With no icons this is Rectangle.Empty.
                return bounds;
            }
        }

        #region <List<CDisplayIcon> interface>

        public int IndexOf(CDisplayIcon dispIcon)
        {
            return m_list.IndexOf(dispIcon);
        }

        public void Insert(int index, CDisplayIcon dispIcon)
        {
            m_list.Insert(index, dispIcon);
        }

        public void RemoveAt(int index)
        {
            m_list.RemoveAt(index);
        }

        public CDisplayIcon this[int index]
        {
            get
            {
                return (CDisplayIcon)m_list[index];
            }
            set
            {
                m_list[index] = value;
            }
        }

        public virtual void Add(CDisplayIcon dispIcon)
        {
            // ArrayList.Contains compares with Equals, so a duplicate is ignored silently.
            if (!this.m_list.Contains(dispIcon))
            {
                this.m_list.Add(dispIcon);
            }
        }

        public void Clear()
        {
            this.m_list.Clear();
        }

        public bool Contains(CDisplayIcon dispIcon)
        {
            return m_list.Contains(dispIcon);
        }

        public void CopyTo(CDisplayIcon[] array, int arrayIndex)
        {
            this.m_list.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get
            {
                return m_list.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return m_list.IsReadOnly;
            }
        }

        public virtual bool Remove(CDisplayIcon dispIcon)
        {
            // When the icon is absent, the list is left untouched and false is returned.
            // ArrayList.Remove removes only the first match.
            if (this.Contains(dispIcon))
            {
                this.m_list.Remove(dispIcon);

                return true;
            }

            return false;
        }

        #endregion </List<CDisplayIcon> interface>

        #region <IEnumerable<CDisplayIcon> interface>

        public IEnumerator<CDisplayIcon> GetEnumerator()
        {
            // Items are yielded lazily from the ArrayList, so changing the list mid-enumeration
            // makes the next step throw InvalidOperationException.
            foreach (CDisplayIcon dispIcon in this.m_list)
            {
                yield return dispIcon;
            }
        }

        #endregion </IEnumerable<CDisplayIcon> interface>

        #region <IEnumerable interface>

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.m_list.GetEnumerator();
        }

        #endregion </IEnumerable interface>
    }
}
