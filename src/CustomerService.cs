/*
 * Returns customers whose id matches the request, filtered from a fixed in-memory list, and
 * decodes a posted image stream and saves it to disk as a bitmap. The GET-style and POST-style
 * lookups both send an InputParams into one private filter, so only its id counts and Name is
 * ignored. Customer and InputParams are the data-contract types carried over the wire.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace CustomerService
{
    public class CustomerService : ICustomerService
    {
        public List<Customer> GetCustomerList(int id)
        {
            InputParams parameters = new InputParams()
            {
                id = id
            };
            return PopulateCustomerData(parameters);
        }

        public List<Customer> GetCustomerListPOST(InputParams input)
        {
            return PopulateCustomerData(input);
        }

        private List<Customer> PopulateCustomerData(InputParams input)
        {
            // The list is rebuilt on every call, so nothing persists between requests.
            var customerdatasource = new List<Customer>();

            var c1 = new Customer();
            c1.CustomerID = 1;
            c1.FirstName = "Reza";
            c1.LastName = "Veldelia";
            c1.Address = "Tehran";
            customerdatasource.Add(c1);


            var c2 = new Customer();
            c2.CustomerID = 2;
            c2.FirstName = "Sara";
            c2.LastName = "Veldelia";
            c2.Address = "Tehran";
            customerdatasource.Add(c2);
            // Returns an empty list for an unknown id such as 3, while ids 1 and 2 each yield one
            // customer.
            return customerdatasource.Where(x => x.CustomerID == input.id).ToList();
        }

        public string PostImage(System.IO.Stream sm)
        {
            // The Bitmap constructor throws if the stream is not a decodable image.
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(sm))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
            {
                g.Flush();

                // The relative path resolves against the process's current directory, so each call
                // replaces the same file.
                image.Save("file.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
            }
            return "success";
        }

        public static byte[] ImageToByte(System.Drawing.Image img)
        {
            System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }

    }
    /// <summary>
    /// The empty namespace keeps serialized element names unqualified.
    /// </summary>
    [DataContract(Namespace = "")]
    public class Customer
    {
        [DataMember]
        public int CustomerID { get; set; }
        [DataMember]
        public string FirstName { get; set; }
        [DataMember]
        public string LastName { get; set; }
        [DataMember]
        public string Address { get; set; }
    }

   [DataContract]
    public class InputParams
    {
        [DataMember]
        public int id { get; set; }
        [DataMember]
        public string Name { get; set; }
    }
}
