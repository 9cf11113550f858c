/*
 * Fluent dictionary of log fields that Logger.BuildLine turns into key=value text; each With
 * method adds one entry and returns the same object for chaining.
 */
using System;
using System.Collections.Generic;


namespace GarvaRel.Shared
{
    public class LoggerParams : Dictionary<string, string>
    {
        public LoggerParams()
        {

        }

        public static LoggerParams Create(string message)
        {
            return new LoggerParams().WithMessage(message);
        }

        public LoggerParams WithParam(string key, string param)
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so each key, msg
            // included, can be set only once per instance.
            this.Add(key, param);

            return this;
        }

        public LoggerParams WithMessage(string messsage)
        {
            this.Add("msg", messsage);

            return this;
        }

        public LoggerParams WithArea(string area)
        {
            this.Add("area", area);

            return this;
        }

        public LoggerParams WithExcpetion(Exception e)
        {
            this.Add("exception", e.ToString());

            return this;
        }
    }
}
