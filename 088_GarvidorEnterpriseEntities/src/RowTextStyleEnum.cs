/*
 * Row text styles numbered from 1, with Regular an alias of Normal.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public enum RowTextStyleEnum
    {
        Normal = 1,
        Italic = 2,
        Bold = 3,
        ItalicBold = 4,
        Regular = Normal
    }
}
