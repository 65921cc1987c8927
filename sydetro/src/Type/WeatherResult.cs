/*
 * Holds a success flag and, as strings, the city name, temperature, description, icon and ID of a
 * weather result.
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    public class WeatherResult
    {
        public bool isSuccess;
        public string CityName ;
        public string Temperature;
        public string Desc;
        public string Icon;
        public string ID;
    }
}
