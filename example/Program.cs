/*
 * Runs one sample exchange from Customer to CustomerDTO twice, first into an existing object and
 * then into a new one, and prints both results. The CustomerToDTO attributes rename Name to
 * FullName, skip Password and split Tags with SplitConverter. Age, Phones and Since are matched by
 * their own names, and Since, a DateTime with no rule that turns it into a string, fails and
 * raises ConvertFail.
 */
using System;
using System.Collections.Generic;
using Framework.DxO.Annotation;
using Framework.DxO.Converter;
using Framework.DxO.Impl;

namespace Example
{
    public class Customer
    {
        public string Name { get; set; }
        public int Age { get; set; }
        public string Password { get; set; }
        public string Tags { get; set; }
        public string[] Phones { get; set; }
        public DateTime Since { get; set; }
    }

    public class CustomerDTO
    {
        public string FullName { get; set; }
        public long Age { get; set; }
        public string Password { get; set; }
        public string[] Tags { get; set; }
        public List<string> Phones { get; set; }
        public string Since { get; set; }
    }

    /// <summary>
    /// Splits a comma-separated string into an array.
    /// </summary>
    public class SplitConverter : AbstractPropertyConverter
    {
        protected override bool DoConvert(object source, ref object dest, Type expectType)
        {
            // The cast assumes a string source, so "gold,newsletter" becomes { "gold",
            // "newsletter" }; returning true marks the conversion as done.
            dest = ((string)source).Split(',');
            return true;
        }
    }

    [DxOMapping(PropertyName = "Name", TargetPropertyName = "FullName")]
    [DxOMapping(PropertyName = "Password", Ignore = true)]
    [DxOMapping(PropertyName = "Tags", PropertyConverter = typeof(SplitConverter))]
    public class CustomerToDTO : DataExchangeImpl<Customer, CustomerDTO>
    {
    }

    public static class Program
    {
        public static void Main()
        {
            CustomerToDTO exchange = new CustomerToDTO();
            // Only properties copied without a mapping raise this event, so it prints "Not
            // converted: Since" once for each of the two conversions.
            exchange.ConvertFail += (sender, args) => Console.WriteLine("Not converted: " + args.PropertyName);

            Customer customer = new Customer
            {
                Name = "Hanako Yamada",
                Age = 34,
                Password = "secret",
                Tags = "gold,newsletter",
                Phones = new string[] { "090-0000-0001", "03-0000-0002" },
                Since = new DateTime(2019, 4, 1),
            };

            CustomerDTO filled = new CustomerDTO();
            exchange.Convert(customer, filled);
            Print("Filled", filled);

            Print("Created", exchange.Convert(customer));
        }

        static void Print(string title, CustomerDTO dto)
        {
            // Password and Since stay null in both results, the first because it is ignored and
            // the second because its conversion failed, hence the fallbacks.
            Console.WriteLine("{0}: FullName={1}, Age={2}, Password={3}, Tags=[{4}], Phones=[{5}], Since={6}",
                title, dto.FullName, dto.Age, dto.Password ?? "(not copied)", string.Join(", ", dto.Tags),
                string.Join(", ", dto.Phones), dto.Since ?? "(not copied)");
        }
    }
}
