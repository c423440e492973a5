/*
 * Region whose ancestry is kept in two slash-joined strings: FullPath of ids and FullName of
 * names. Ids and Names split those strings afresh on every read. GetParent rebuilds the parent
 * from them without any lookup, so both strings must list the same levels in the same order.
 */
using System;
using System.Collections.Generic;

namespace LanvoBex.ShopApp.Data
{
    public class RegionDto:BaseDto<long>
    {
        /// <summary>
        /// 地区字母
        /// </summary>
        public string Letter { get; set; }
        /// <summary>
        /// 地区名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 全名，路径用/分割
        /// </summary>
        public string FullName { get; set; }
        /// <summary>
        /// 全路径，用/分割
        /// </summary>
        public string FullPath { get; set; }
        /// <summary>
        /// 父区域
        /// </summary>
        public long ParentId { get; set; }
        /// <summary>
        /// 地区等级,1-省 2-市 3-区
        /// </summary>
        public int Level { get; set; }

        public long[] Ids
        {
            get
            {
                var list = new List<long>();
                // Segments that do not parse as long are dropped, so "/10/20" gives [10, 20] and a
                // blank FullPath gives an empty array.
                if (!string.IsNullOrWhiteSpace(FullPath))
                {
                    foreach (var item in FullPath.Split("/"))
                    {
                        if (long.TryParse(item, out var i))
                        {
                            list.Add(i);
                        }
                    }
                }
                return list.ToArray();
            }
        }

        public string[] Names
        {
            get
            {
                var list = new List<string>();
                // Unlike Ids, nothing is filtered here: "a//b" gives three names, one of them
                // empty.
                if (!string.IsNullOrWhiteSpace(FullName))
                {
                    var names = FullName.Split("/");
                    list.AddRange(names);
                }
                return list.ToArray();
            }
        }


        public List<RegionDto> Child { get; set; }

        public RegionDto GetParent()
        {
            // A path with one id or none has no parent and returns null. Names[^2] needs at least
            // two names, or it throws IndexOutOfRangeException.
            if (Ids.Length > 1)
            {
                var parent = new RegionDto()
                {
                    Id = ParentId,
                    Name = Names[^2],
                    Level = Level - 1,
                    FullName = string.Join("/", Names[..^1]),
                    FullPath = string.Join("/", Ids[..^1])
                };
                // For example, FullPath "10/20/30" at Level 3 gives a parent with Id = this
                // ParentId, Level 2, FullPath "10/20" and ParentId Ids[0] = 10. A level 1 parent
                // gets 0.
                parent.ParentId = (parent.Level == 1 ? 0 : (parent.Level == 2 ? Ids[0] : (parent.Level == 3 ? Ids[1] : 0)));
                return parent;
            }
            return null;
        }
    }
}
