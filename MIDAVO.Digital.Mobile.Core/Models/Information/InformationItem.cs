/*
 * Describes one read-only entry in an information list: an id, a title, and optionally a link and
 * a tap action. The two shorter constructors chain to the full one, passing null for what they
 * omit.
 */
using System;

namespace MIDAVO.Digital.Mobile.Core.Models.Information
{
    public class InformationItem
    {
        public InformationItem(InformationItemId id, string title)
            : this(id, title, null, null)
        {
        }

        public InformationItem(InformationItemId id, string title, Uri link)
            : this(id, title, link, null)
        {
        }

        public InformationItem(InformationItemId id, string title, Uri link, Action tapAction)
        {
            Id = id;
            Title = title;
            Link = link;
            TapAction = tapAction;
        }

        public InformationItemId Id { get; }

        public string Title { get; }

        public Uri Link { get; }

        public Action TapAction { get; }
    }
}
