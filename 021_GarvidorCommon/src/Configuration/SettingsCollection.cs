/*
 * Maps dotted setting names to raw text values, with case-sensitive keys.
 */
using System;
using System.Collections.Generic;

namespace Garvidor.Common.Configuration
{
    public class SettingsCollection : Dictionary<String, String>
    {
       
    }
}
