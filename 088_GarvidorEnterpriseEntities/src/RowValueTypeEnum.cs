/*
 * What a row holds, text or image, numbered from 1.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public enum RowValueTypeEnum
    {
        Text = 1,
        Image = 2
    }
}
