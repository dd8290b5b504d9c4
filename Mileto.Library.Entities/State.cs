/*
 * Plain data holder for a state name and code within a country code.
 */
using System;

namespace Mileto.Library.Entities
{
    public class State
    {
        public String CountryCode { get; set; }
        public String StateCode { get; set; }
        public String StateName { get; set; }
    }
}
