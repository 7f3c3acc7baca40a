/*
 * Fuzzy search over saleable items by name. Each item gets one tier score, and the five best are
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fensatix.Core.DTO.InventoryManagement;

namespace Fensatix.Core.DTO.Base
{
    public class ResultItem
    {
        /// <summary>
        /// The matched item, paired with the relevance score Matches assigned to it.
        /// </summary>
        public ISaleable Item { get; set; }
        public double Score { get; set; }

        public ResultItem(ISaleable item, double score)
        {
            Item = item;
            Score = score;
        }

        public ResultItem() { }
    }

    public static class SearchController
    {
        /// <summary>
        /// Tiers, compared case-insensitively: 100 for a full-name match, 90 for a
        /// whitespace-separated word equal to the query, 85 for a word that starts or ends with it,
        /// 80 when either string contains the other, and otherwise a share of 70 per query
        /// character found in the name. An empty query scores each item at least 85, because every
        /// word starts with "".
        /// </summary>
        public static IEnumerable<ResultItem> Matches(this string query, IEnumerable<ISaleable> list)
        {
            var results = new List<ResultItem>();
            foreach (var item in list)
            {
                if (item.Name.ToLower() == query.ToLower())
                {
                    results.Add(new ResultItem(item, 100.0));
                }
                else
                {
                    //perfect match
                    string[] terms = item.Name.Split();
                    // Split() with no arguments breaks the name on whitespace, and consecutive
                    // spaces produce empty words.
                    if (terms.Any(x => x.ToLower() == query.ToLower()))
                    {
                        results.Add(new ResultItem(item, 90));
                    }
                    //a term in the query is in the beginning of some term in an item. e.g query = test, item = Testing, or item = Test Drive
                    else if(terms.Any(x => x.StartsWith(query, StringComparison.OrdinalIgnoreCase) || x.EndsWith(query, StringComparison.OrdinalIgnoreCase)))
                    {
                        results.Add(new ResultItem(item, 85));
                    }
                    //either the query is contained in the item or the item in the query
                    else if (item.Name.Contains(query, StringComparison.OrdinalIgnoreCase) || query.Contains(item.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        results.Add(new ResultItem(item, 80));
                    }
                    //some of the characters of the query are in the item
                    else
                    {
                        var chrs = query.ToCharArray();
                        // With query "xyz" and name "Box", each character is worth 70/3 ≈ 23.33;
                        // only 'x' is found, so the item scores about 23.33.
                        double value = (1.0 / chrs.Length) * 70.0;
                        var obj = new ResultItem(item,0);
                        for (int i = 0; i < chrs.Length; i++)
                        {
                            if(item.Name.Contains(chrs[i], StringComparison.OrdinalIgnoreCase))
                            {
                                obj.Item = item;
                                obj.Score += value;
                                chrs[i] = char.MinValue;
                            }
                        }
                        // Items with no query character in their name are left out entirely.
                        if (obj.Score > 0)
                        {
                            results.Add(obj);
                        }
                    }
                }
            }
            // OrderByDescending is stable, so items with equal scores keep their input order
            // before the top five are taken.
            return results.OrderByDescending(x => x.Score).Take(5).ToList();
        }

    }
}
