/*
 * Holds one personnel accountability entry: its remote id, title, description, timestamps, type
 * and a target string that is never left null or empty.
 */
using System;
using GarvaRel.Shared.ViewModel;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel.CellsViewModel;

namespace GarvaRel.Shared.Model.PersonnelAccountability
{
    public class PersonnelAccountabilityInfo
    {

        public string RemoteId { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public DateTime When { get; set; }

        public string Type { get; set; }

        public DateTime EventEndTime { get; set; }

        /// <summary>
        /// Target starts as "usr", and assigning null or an empty string resets it to "usr". For
        /// example, setting "" reads back as "usr", while setting "grp" keeps "grp".
        /// </summary>
        private string _target = "usr";
        public string Target
        {
            get { return _target; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _target = "usr";
                }
                else
                {
                    _target = value;
                }
            }
        }
  
    }


}
