/*
 * Dictionary from recipe amounts to counts that keeps only positive counts, both when it is
 * rebuilt from the parallel keys and values arrays and when it is written back to them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ProtoBuf;

using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    [ProtoContractTemplate]
    public class RecipeAmountToIntDictionaryMessage : ProtobufDictionary<RecipeAmountMessage, int>
    {
        public RecipeAmountToIntDictionaryMessage()
            :base()
        {
        }

        public RecipeAmountToIntDictionaryMessage(RecipeAmountToIntDictionaryMessage other)
            :base()
        {
            data = new Dictionary<RecipeAmountMessage, int>(other.data);
        }

        public void AfterProtobufDeserialize()
        {
            data.Clear();

            // If either array is null, the dictionary stays empty.
            if (keys == null || values == null) {
                return;
            }

            // Pairs only up to the shorter array: 3 keys and 2 values use only the first 2 keys.
            int count = Math.Min(keys.Length, values.Length);
            for (int i = 0; i < count; i++) {
                if (values[i] <= 0) {
                    continue;
                }
                data.Update(keys[i], values[i]);
            }

            // Rewrites the arrays from the filtered dictionary, so they no longer hold the skipped
            // pairs.
            data.CopyTo(out keys, out values);
        }

        public void BeforeProtobufSerialize()
        {
            // Keys are gathered first because a dictionary can't be changed while it is being
            // enumerated.
            List<RecipeAmountMessage> zeroKeys = new List<RecipeAmountMessage>();
            foreach (var item in data) {
                if (item.Value > 0) {
                    continue;
                }
                zeroKeys.Add(item.Key);
            }
            foreach (RecipeAmountMessage item in zeroKeys) {
                data.Remove(item);
            }

            data.CopyTo(out keys, out values);
        }
    }
}
