/*
 * Describes one lab entry by id, title, description and stages, all fixed at construction; only
 * Active can be toggled afterwards. Stages keeps the list reference it was given, so later changes
 * to that list show through.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using MIDAVO.Digital.Mobile.Core.Enums;

namespace MIDAVO.Digital.Mobile.Core.Models.Lab
{
    public class LabModel
    {
        [SuppressMessage("ReSharper", "ParameterHidesMember")]
        public LabModel(LabId id, string title, string description, IList<Stage> stages)
        {
            Id = id;
            Title = title;
            Description = description;
            Stages = stages;
        }

        public LabId Id { get; }

        public string Title { get; }

        public string Description { get; }

        public bool Active { get; set; }

        public IList<Stage> Stages { get; }
    }
}
