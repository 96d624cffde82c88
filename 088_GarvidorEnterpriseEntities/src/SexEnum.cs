/*
 * Explicitly int-backed; Female is zero, so an unset field reads Female.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public enum SexEnum: int
    {
        Female = 0,
        Male = 1
    }
}
