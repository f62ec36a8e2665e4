/*
 * Holds a list of items, each paired with a positive weight, and keeps sumOfChances as the running
 * total, so every add and remove path adjusts it. Two kinds of random draw share the list.
 * RollIndex picks one entry with probability proportional to its weight; Choose reads that entry
 * and Pull also removes it. RollEachIndex tests every entry independently against rollChance;
 * ChooseFromAll reads those entries and PullAll removes them. The extension class builds a bag
 * from a sequence using a per-item weight selector.
 */
using Evrino.MadDogs.Game;
using Evrino.MadDogs.GameParameters;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Evrino.MadDogs.Utils
{
    /// <summary>
    /// NonUnique, Sortable, Weighted collection with magic properties. For randomised choise and draw.
    /// </summary>
    /// <typeparam name="ItemT">The collection type</typeparam>
    public sealed class MagicBag<ItemT>:ICollection<ItemT>
    {
        /// <summary>
        /// Pairs an item with its weight; the same item added twice becomes two entries, each with
        /// its own weight.
        /// </summary>
        private class ItemsWithChance
        {
            public readonly ItemT Item;
            public readonly double Chance;

            public ItemsWithChance(ItemT item,double chance)
            {
                Item=item;
                Chance=chance;
            }
        }

        public int Count
        {
            get=>items.Count;
        }

        public bool IsEmpty
        {
            get=>this.items.Count==0;
        }

        bool ICollection<ItemT>.IsReadOnly
        {
            get=>false;
        }

        /// <summary>Chance of whole set, the smaller number the more likely to hit. It is useful to keep it 1.0 for drop.</summary>
        private readonly double rollChance;
        /// <summary>Sum of all chances of items in the Set.</summary>
        private double sumOfChances;
        /// <summary>The Set contents.</summary>
        private readonly List<ItemsWithChance> items;

        /// <summary>
        /// capacity only presizes the list; rollChanceValue stays fixed for the bag's lifetime and
        /// is used only by RollEachIndex.
        /// </summary>
        public MagicBag(int capacity=20,double rollChanceValue=1)
        {
            items=new List<ItemsWithChance>(capacity);
            rollChance=rollChanceValue;
        }

        public void Add(ItemT item)
        {
            Add(item,1);
        }

        public void Add(ItemT item,double chance)
        {
            // Rejecting zero and negative weights keeps every entry's share of sumOfChances
            // positive, which RollIndex's cumulative walk relies on.
            if (chance<=0)
                throw new ArgumentOutOfRangeException("chance");
                
            sumOfChances+=chance;
            
            this.items.Add(new ItemsWithChance(item,chance));
        }

        public void AddRange(double chance,IEnumerable<ItemT> items)
        {
            // chance is checked before items is enumerated, so a bad chance throws without adding
            // anything.
            if (chance<=0)
                throw new ArgumentOutOfRangeException("chance");
                
            if (items==null)
                throw new ArgumentNullException("items");
            
            foreach (ItemT item in items)
                Add(item,chance);
        }

        public void Clear()
        {
            items.Clear();
            sumOfChances=0;
        }

        public bool Remove(ItemT item)
        {
            // Removes only the first entry equal to item under Object.Equals, and subtracts that
            // one entry's weight.
            for (int i=0; i<items.Count; i++)
            {
                if (Object.Equals(items[i].Item,item))
                {
                    sumOfChances-=items[i].Chance;
                    items.RemoveAt(i);
                    
                    return true;
                }
            }
            
            return false;
        }

        public int RemoveWhere(Predicate<ItemT> predicate)
        {
            if (Object.ReferenceEquals(predicate,null))
                throw new ArgumentNullException("predicate");
                
            // A first pass subtracts the weights of matching entries, then RemoveAll evaluates the
            // predicate again. The predicate must give the same answer both times for sumOfChances
            // to match the list.
            foreach (ItemsWithChance chanceItem in this.items)
            {
                if (predicate.Invoke(chanceItem.Item))
                    sumOfChances-=chanceItem.Chance;
            }
            
            int removed=this.items.RemoveAll(i=>predicate.Invoke(i.Item));
            
            return removed;
        }

        /// <summary>
        /// Magiquely grab one item from the Bag.
        /// </summary>
        /// <param name="random">Random to be used.</param>
        /// <returns>One drawned item or null if bag is Empty.</returns>
        public ItemT Pull(GameRandom random)
        {
            // An empty bag returns default(ItemT) before random is checked, so RollIndex's -1
            // never reaches the indexer here.
            if (items.Count==0)
                return default(ItemT);
                
            int index=RollIndex(random);
            ItemsWithChance chanceItem=items[index];
            ItemT item=chanceItem.Item;
            sumOfChances-=chanceItem.Chance;
            items.RemoveAt(index);
            
            return item;
        }

        public ItemT[] PullAll(GameRandom random)
        {
            var indexies=RollEachIndex(random);
            ItemT[] pulledItems=new ItemT[indexies.Count];
            
            for (var i=0; i<indexies.Count; i++)
            {
                pulledItems[i]=items[indexies[i]].Item;
                sumOfChances-=items[indexies[i]].Chance;
                // Slots are set to null instead of removed so the remaining indices stay valid
                // during the loop; RemoveAll then compacts the list once.
                items[indexies[i]]=null;
            }
            
            if (pulledItems.Length==0)
                return pulledItems;
                
            items.RemoveAll(iwc=>(iwc==null));

            return pulledItems;
        }

        /// <summary>
        /// Magiquely choose one item from the Bag. Items stays untouched.
        /// </summary>
        /// <param name="random">Random to be used.</param>
        /// <returns>One drawned item or null if bag is Empty.</returns>
        public ItemT Choose(GameRandom random)
        {
            if (items.Count==0)
                return default(ItemT);
                
            int index=RollIndex(random);
            return items[index].Item;
        }

        public ItemT[] ChooseFromAll(GameRandom random)
        {
            var indexies=RollEachIndex(random);
            ItemT[] chosenItems=new ItemT[indexies.Count];
            
            for (var i=0; i<indexies.Count; i++)
            {
                chosenItems[i]=items[indexies[i]].Item;
            }
            
            return chosenItems;
        }

        /// <summary>
        /// Random function. Return index of item in bag, or -1 if bag is empty.
        /// </summary>
        private int RollIndex(GameRandom random)
        {
            if (random==null)
                throw new ArgumentNullException("random");
            
            if (items.Count==0)
                return -1;
                
            // Scales NextDouble's [0,1) to [0,sumOfChances) and walks the cumulative weights. For
            // example, weights 1 and 3 give a sum of 4. A draw of 0.5 gives 2; subtracting 1
            // leaves 1, then subtracting 3 leaves -2, so index 1 is returned.
            double rollValue=random.NextDouble()*sumOfChances;

            for (int i=0; i<items.Count; i++)
            {
                rollValue-=items[i].Chance;
                
                if (rollValue<=0)
                    return i;
            }

            // Reached when accumulated floating-point rounding leaves rollValue above zero after
            // every weight; the last entry absorbs that remainder.
            return items.Count-1;
        }

        private List<int> RollEachIndex(GameRandom random)
        {
            if (random==null)
                throw new ArgumentNullException("random");
            
            List<int> indexies=new List<int>();

            for (int i=0; i<items.Count; i++)
            {
                ItemsWithChance item=items[i];

                // Each entry is kept independently when NextDouble()*rollChance falls below its
                // weight. With rollChance 1, a weight of 0.25 is kept about a quarter of the time
                // and a weight of 1 or more is always kept. The result may be empty or hold every
                // index, always in ascending order.
                if (random.NextDouble()*rollChance<item.Chance)
                    indexies.Add(i);
            }
            
            return indexies;
        }

        void ICollection<ItemT>.Add(ItemT item)
        {
            // Items added through the interface take the current mean weight, e.g. weights 1 and 3
            // give 2. The weight is 1 when the bag is empty or its sum is near zero.
            double averageChance=1;
            
            if (Math.Abs(sumOfChances)>float.Epsilon&&items.Count>0)
                averageChance=this.sumOfChances/items.Count;
            
            Add(item,averageChance);
        }

        bool ICollection<ItemT>.Contains(ItemT item)
        {
            foreach (ItemsWithChance pair in items)
            {
                if (Object.Equals(pair.Item,item))
                    return true;
            }
            
            return false;
        }

        void ICollection<ItemT>.CopyTo(ItemT[] array,int arrayIndex)
        {
            if (array==null)
                throw new ArgumentNullException("array");
                
            // An empty array always throws here, since every index is out of range. A too-short
            // array is filled only up to its end, without an error.
            if (arrayIndex<0||arrayIndex>=array.Length)
                throw new ArgumentOutOfRangeException("arrayIndex");
            
            for (int i=0, j=arrayIndex; i < items.Count&&j<array.Length; i++, j++)
                array[j]=items[i].Item;
        }

        IEnumerator<ItemT> IEnumerable<ItemT>.GetEnumerator()
        {
            // Enumerates the live list, so changing the bag during enumeration makes List's
            // enumerator throw.
            foreach (ItemsWithChance pair in items)
                yield return pair.Item;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<ItemT>)this).GetEnumerator();
        }
    }

    public static class MagicBagExtensions
    {
        public static MagicBag<T> ToMagicBag<T>(this IEnumerable<T> enumerable,Func<T,double> chanceSelector)
        {
            if (enumerable==null)
                throw new ArgumentNullException("enumerable");
                
            if (chanceSelector==null)
                throw new ArgumentNullException("chanceSelector");
            
            // Uses the default capacity of 20 and a rollChance of 1; a selector returning zero or
            // less makes Add throw part-way through the sequence.
            MagicBag<T> bag=new MagicBag<T>();
            
            foreach (T item in enumerable)
                bag.Add(item,chanceSelector(item));
            
            return bag;
        }

        public static MagicBag<T> ToMagicBag<T>(this ICollection<T> collection,Func<T,double> chanceSelector)
        {
            if (collection==null)
                throw new ArgumentNullException("collection");
                
            if (chanceSelector==null)
                throw new ArgumentNullException("chanceSelector");
            
            // Same as the sequence overload, but presizes the bag from the collection's Count.
            MagicBag<T> bag=new MagicBag<T>(collection.Count);
            
            foreach (T item in collection)
                bag.Add(item,chanceSelector(item));
            
            return bag;
        }

        public static MagicBag<T> ToMagicBag<T>(this ReadOnlyList<T> list,Func<T,double> chanceSelector)
        {
            if (list==null)
                throw new ArgumentNullException("list");
                
            if (chanceSelector==null)
                throw new ArgumentNullException("chanceSelector");
            
            // Likewise presizes from the list's Count; otherwise it behaves like the other
            // overloads.
            MagicBag<T> bag=new MagicBag<T>(list.Count);
            
            foreach (T item in list)
                bag.Add(item,chanceSelector(item));
            
            return bag;
        }
    }
}
