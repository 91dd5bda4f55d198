/*
 * Tracks a current value within a list of allowed values and keeps its index in position; setting
 * CurrentValue or AvailableList recomputes that index. next, prev, first and last move through the
 * list and update the current value, wrapping at the ends when IsCyclic, while NextValue and
 * PrevValue return the neighbour without moving. While the current value isn't found in the list,
 * position is -1, moves return the current value unchanged and the can methods return false.
 */
using System;
using System.Collections.Generic;


namespace EOSUtility
{
	internal class PropertyList <T>
	{
		private List<T> availableList;
		public bool IsCyclic
		{
			get{ return isCyclic; }
			set{ isCyclic = value; }
		}
		public T CurrentValue
		{
			get{ return currentValue; }
			set{
				currentValue = value;
				position = find( value );
			}
		}

		public List<T> AvailableList
		{
			get{ return availableList; }
			set{
				availableList = value;
				position = find( currentValue );
			}
		}
		
		/// <summary>
		/// Linear search using IComparable.CompareTo; a match returns its first index, so
		/// duplicates resolve to the earliest. A null list, a value that isn't IComparable, or no
		/// match gives -1.
		/// </summary>
		public int find( T value )
		{
			if ( availableList == null ){
				return -1;
			}
			int pos = -1;
			IComparable comparer = value as IComparable;
			if ( comparer != null ){
				for ( int i = 0; i < availableList.Count; i++ ){
					IComparable a = availableList[i] as IComparable;
					if ( a != null && comparer.CompareTo( a ) == 0 ){
						pos = i;
						break;
					}
				}
			}
			return pos;
		}
		/// <summary>
		/// With [1,2,3] at 3, next gives 1 when cyclic and stays at 3 otherwise.
		/// </summary>
		public T next()
		{
			if ( position < 0 ){
				return currentValue;
			}
			if ( position < availableList.Count - 1 ){
				position++;
				currentValue = availableList[ position ];
			} else if ( position == availableList.Count - 1 ){
				if ( isCyclic ){
					position = 0;
					currentValue = availableList[ position ];
				} else {
					currentValue = availableList[ position ];
				}
			}
			return currentValue;
		}

		public T prev()
		{
			if ( position < 0 ){
				return currentValue;
			}
			if ( position != 0 ){
				position--;
				currentValue = availableList[ position ];
			} else if ( position == 0 ){
				if ( isCyclic ){
					position = availableList.Count - 1;
					currentValue = availableList[ position ];
				} else {
					currentValue = availableList[ position ];
				}
			}
			return currentValue;
		}

		/// <summary>
		/// Makes the same choice as next, but leaves position and the current value unchanged.
		/// </summary>
		public T NextValue
		{
			get{
				T v = currentValue;
				if ( position < 0 ){
					return v;
				}
				if ( position < availableList.Count - 1 ){
					v = availableList[ position + 1 ];
				} else if ( position == availableList.Count - 1 ){
					if ( isCyclic ){
						v = availableList[0];
					} else {
						v = availableList[ position ];
					}
				}
				return v;
			}
		}

		public T PrevValue
		{
			get{
				T v = currentValue;
				if ( position < 0 ){
					return v;
				}
				if ( position != 0 ){
					v = availableList[ position - 1 ];
				} else if ( position == 0 ){
					if ( isCyclic ){
						v = availableList[ availableList.Count - 1 ];
					} else {
						v = availableList[ position ];
					}
				}
				return v;
			}
		}

		/// <summary>
		/// Jumps to index 0 even when cyclic, though canFirst reports false in that case.
		/// </summary>
		public T first()
		{
			if ( position < 0 ){
				return currentValue;
			}
			position = 0;
			currentValue = availableList[ position ];
			
			return currentValue;
		}

		public T last()
		{
		if ( position < 0 ){
				return currentValue;
			}
			position = availableList.Count - 1;
			currentValue = availableList[ position ];
			return currentValue;
		}

		/// <summary>
		/// Cyclic lists never offer first or last; otherwise at least two items are needed, and the
		/// position must not already be at the end.
		/// </summary>
		public bool canLast()
		{
			if ( availableList == null ){
				return false;
			} if ( isCyclic ){
				return false;
			} else {
				return availableList.Count > 1 && position != availableList.Count-1 && position != -1;
			}
		}

		public bool canFirst()
		{
			if ( availableList == null ){
				return false;
			} if ( isCyclic ){
				return false;
			} else {
				return availableList.Count > 1 && position != 0 && position != -1;
			}
		}

		/// <summary>
		/// Cyclic lists can always step back from index 0 by wrapping, so only the list size and a
		/// found position matter there.
		/// </summary>
		public bool canPrev()
		{
			if ( availableList == null ){
				return false;
			} if ( isCyclic ){
				return availableList.Count > 1 && position != -1;
			} else {
				return availableList.Count > 1 && position != 0 && position != -1 ;
			}
		}

		public bool canNext()
		{
			if ( availableList == null ){
				return false;
			} 
			if ( isCyclic ){
				return availableList.Count > 1 && position != -1 ;
			} else {
				return availableList.Count > 1 && position != availableList.Count-1 && position != -1;
			}
		}
 
		private T currentValue;
		private int position = -1;
		private bool isCyclic;
	}
}
