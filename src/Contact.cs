/*
 * Holds one contact's name, phone number, email and postal address as independent settable
 * strings, with no validation or defaults.
 */
namespace TestApp
{
    public class Contact
    {
        public Contact()
        {

        }

        public string Name { get; set; }
        public string PhoneNumber { get; set; }

        public string Email { get; set; }
        public string Address
        {
            get; set;
        }
        public string City { get; set; }

        public string State { get; set; }

        public string ZipCode { get; set; }


    }

}
