/*
 * A console demo that runs three steps from top to bottom and takes no input. It parses and
 * reprints a Dataset, prints a duplicate-name ValidationResult as its status code, status name and
 * serialized error body, and round-trips an ExcelToken through Encrypt and Decrypt.
 */
using System;
using Mileto.Library.Entities;
using Newtonsoft.Json;

namespace LibraryExample
{
    /// <summary>
    /// Shows the library's entities at work: a dataset's JSON, a validation error and an Excel token.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var dataset = JsonConvert.DeserializeObject<Dataset>(
                "{\"Name\": \"Stores\", \"Headers\": [\"Name\", \"City\", \"State\"]}");
            // InternalId is not in the JSON text, so it is set by hand before the object is
            // printed and its Id is read.
            dataset.InternalId = 42;
            Console.WriteLine("Dataset: " + JsonConvert.SerializeObject(dataset));
            Console.WriteLine("Id " + dataset.Id + " decodes to " + new Dataset(dataset.Id).InternalId);

            var result = new ValidationResult(ValidationStatusCode.DatasetNameDuplicate, "Stores");
            Console.WriteLine("Validation: " + (int)result.HttpStatusCode + " " + result.HttpStatusCode
                + " " + JsonConvert.SerializeObject(result.ErrorResponse));

            var token = new ExcelToken("7", "ann@example.com");
            string encrypted = token.Encrypt();
            Console.WriteLine("ExcelToken: " + token + " -> " + encrypted + " -> " + token.Decrypt(encrypted));
        }
    }
}
