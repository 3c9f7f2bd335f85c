/*
 * Collects owner objects keyed by a value that a getter reads from each one, and records every
 * object whose key collides with an earlier object's key. Append keeps the first holder of each
 * key in a dictionary. A later, different object with the same key adds that first holder to the
 * duplicate list (once) and then adds itself. AppendAll runs a sequence through Append, and
 * NonUniqueItems and HasNonUniqueItems read the list afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.Veos.Common.Libraries.VeosObjectModel;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation
{
    /// <typeparam name="TUniqueType">type of the property that should be unique</typeparam>
    /// <typeparam name="TOwnerType">class type of the object containing the property</typeparam>
    internal class UniquenessCheck<TUniqueType, TOwnerType>
        where TOwnerType : class, INamedSimulationObject
    {
        /// <summary>
        /// Maps each key to the first object that produced it; later holders of the same key are
        /// only recorded in nonUniqueItems.
        /// </summary>
        private readonly IDictionary<TUniqueType, TOwnerType> uniquenessDictionary; //for uniqueness check
        private readonly IList<TOwnerType> nonUniqueItems; //contains at least duplicates appended with Append()
        private readonly Func<TOwnerType, TUniqueType> getter;

        public UniquenessCheck(Func<TOwnerType, TUniqueType> propertyGetter)
        {
            if (propertyGetter == null) { throw new ArgumentNullException("propertyGetter"); }

            getter = propertyGetter;
            uniquenessDictionary = new Dictionary<TUniqueType, TOwnerType>();
            nonUniqueItems = new List<TOwnerType>();
        }

        public TOwnerType[] NonUniqueItems
        {
            // ToArray builds a new array, so changing the returned array leaves the recorded
            // duplicates untouched.
            get { return nonUniqueItems.ToArray(); }
        }
        public void Append(TOwnerType item)
        {
            if (null == item)
            {
                return;
            }
            // Example: A and B both yield key 5. Appending A stores 5→A; appending B adds A and
            // then B to the duplicates; a later C with key 5 adds only C, because A is already
            // listed.
            var idUnique = getter(item);
            // A null key makes the dictionary throw ArgumentNullException.
            if (!uniquenessDictionary.ContainsKey(idUnique))
            {
                uniquenessDictionary.Add(idUnique, item);
            }
            else
            {
                var notUnique = uniquenessDictionary[idUnique];
                //same item might be appended more then once
                if (notUnique == item)
                {
                    return;
                }
                if (!nonUniqueItems.Contains(notUnique))
                {
                    nonUniqueItems.Add(notUnique);
                }

                nonUniqueItems.Add(item);
            }
        }
        public void AppendAll(IEnumerable<TOwnerType> items)
        {
            if (null == items)
            {
                return;
            }
            foreach (var item in items)
            {
                Append(item);
            }
        }

        public bool HasNonUniqueItems()
        {
            return nonUniqueItems.Count > 0;
        }
    }
}
