/*
 * Result of a geocode request: coordinates, matched address, accuracy, source, HTTP status and
 * message.
 */
using System.Net;

namespace Mileto.Library.Entities
{
    public class GeocodeResponse
    {
        public LatLng Latlng { get; set; }
        public string Address { get; set; }
        public string Accuracy { get; set; }
        public GeocodeSource GeoSource { get; set; }
        public HttpStatusCode HttpStatusCode { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// Starts as BadRequest with a matching message, so a response counts as failed until the
        /// code sets another status.
        /// </summary>
        public GeocodeResponse()
      {
        HttpStatusCode = HttpStatusCode.BadRequest;
        Message = "Bad Request.";
      }
    }
}
