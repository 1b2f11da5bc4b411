/*
 * Pairs a column name with its SQL type text; QueryFactory.CreateAddColumnQuery uses an entry only
 * when its Type is non-blank.
 */
using System;
namespace PelleRix
{
    public class SqlColumnDefinition
    {
        public SqlColumnDefinition()
        {
        }

        public SqlColumnDefinition(string name, string type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; set; }
        public string Type { get; set; }
    }
}
