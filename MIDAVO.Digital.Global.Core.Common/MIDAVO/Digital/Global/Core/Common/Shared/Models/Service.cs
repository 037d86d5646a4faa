/*
 * A service with an id; its Name always returns an empty string.
 */
using System;

namespace MIDAVO.Digital.Global.Core.Common.Shared.Models
{
    public class Service
    {
        public int Id { get; set; }
        public string Name => String.Empty;
    }
}
