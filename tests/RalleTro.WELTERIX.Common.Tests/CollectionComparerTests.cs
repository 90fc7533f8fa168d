/*
 * Checks CollectionComparer with Items that are matched by Id and then judged changed by Content.
 * One case covers all four result lists, and another covers null sources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace RalleTro.WELTERIX.Common.Tests
{
    public class CollectionComparerTests
    {
        private class Item
        {
            public int Id;
            public string Content;
        }

        private class ByKey : IEqualityComparer<Item>
        {
            /// <summary>
            /// The key is returned as object, so int Ids are boxed. Equals on the boxed values
            /// still compares them by value.
            /// </summary>
            private readonly Func<Item, object> _key;

            public ByKey(Func<Item, object> key)
            {
                _key = key;
            }

            public bool Equals(Item x, Item y)
            {
                return _key(x).Equals(_key(y));
            }

            public int GetHashCode(Item item)
            {
                return _key(item).GetHashCode();
            }
        }

        private static readonly CollectionComparer<Item> Comparer =
            new CollectionComparer<Item>(new ByKey(i => i.Id), new ByKey(i => i.Content));

        [Fact]
        public void CompareFindsNewChangedRemovedAndUnchanged()
        {
            // Id 1 is the same on both sides, and Id 2 differs only in Content. Id 4 exists only
            // in current and Id 3 only in previous. Changed holds the current-side item, which is
            // why it shows "b2".
            var current = new[] { new Item { Id = 1, Content = "a" }, new Item { Id = 2, Content = "b2" }, new Item { Id = 4, Content = "d" } };
            var previous = new[] { new Item { Id = 1, Content = "a" }, new Item { Id = 2, Content = "b" }, new Item { Id = 3, Content = "c" } };

            var result = Comparer.Compare(current, previous);

            Assert.Equal(new[] { 4 }, result.New.Select(i => i.Id));
            Assert.Equal(new[] { "b2" }, result.Changed.Select(i => i.Content));
            Assert.Equal(new[] { 3 }, result.Removed.Select(i => i.Id));
            Assert.Equal(new[] { 1 }, result.NotChanged.Select(i => i.Id));
        }

        [Fact]
        public void CompareRefusesNullSources()
        {
            // Either source being null must throw, whichever argument it is.
            Assert.Throws<ArgumentNullException>(() => Comparer.Compare(null, new Item[0]));
            Assert.Throws<ArgumentNullException>(() => Comparer.Compare(new Item[0], null));
        }
    }
}
