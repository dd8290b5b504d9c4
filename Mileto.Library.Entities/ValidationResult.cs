/*
 * Turns a validation status code into what a caller needs to reject a request: a user-facing
 * message, an error type, an HTTP status and a pipe-delimited log line. Both constructors start
 * from Valid and 200 OK. The second then passes its code and values to UpdateResult, which a
 * caller can also run again on an existing object. ErrorResponse wraps the current type and
 * message for the reply body, while LogMessage is kept out of JSON.
 */
using Newtonsoft.Json;
using System.Net;

namespace Mileto.Library.Entities
{
    public class ValidationResult
    {
        public ValidationStatusCode Status { get; set; }
        public HttpStatusCode HttpStatusCode { get; set; }
        public ErrorResponseCode ResponseType { get; set; }
        public string Message { get; set; }
        [JsonIgnore]
        public string LogMessage { get; set; }
        /// <summary>
        /// Built anew on each read from ResponseType and Message only, so its Param fields are
        /// null. On a Valid result it gives a null Message and the enum's default Type.
        /// </summary>
        public ErrorResponse ErrorResponse { get { return new ErrorResponse(ResponseType, Message); } }
        /// <summary>
        /// A fresh result is Valid with 200 OK; Message, LogMessage and ResponseType stay at their
        /// defaults.
        /// </summary>
        public ValidationResult()
        {
            Status = ValidationStatusCode.Valid;
            HttpStatusCode = HttpStatusCode.OK;
        }
        /// <summary>
        /// The Valid and OK defaults are set first, so a status with no case in UpdateResult still
        /// leaves a consistent result.
        /// </summary>
        public ValidationResult(ValidationStatusCode validationStatusCode, object value1 = null, object value2 = null, object value3 = null)
        {
            Status = ValidationStatusCode.Valid;
            HttpStatusCode = HttpStatusCode.OK;
            UpdateResult(validationStatusCode, value1, value2, value3);
        }
        /// <summary>
        /// Sets Status, then fills the other fields from the matching case; value1 and value2 feed
        /// message formats or the log line, depending on the case. A status with no case changes
        /// only Status, so calling this with Valid after a failure keeps the earlier message and
        /// HTTP code.
        /// </summary>
        public void UpdateResult(ValidationStatusCode validationStatus, object value1 = null, object value2 = null, object value3 = null)
        {
            Status = validationStatus;
            // The cases follow a pattern. Missing or unknown input gives 400 with
            // InvalidRequestError, and quota and in-progress states give 403 with RateLimitError.
            // Permission checks give 403 with UserAccessDenied, duplicates give 403 with
            // InvalidRequestError, and InValid gives 500 with ApiError.
            switch (Status)
            {
                case ValidationStatusCode.DatasetMissing:
                    Message = string.Format(Messages.ObjectPaylodNotFound, "data set");
                    ResponseType = ErrorResponseCode.InvalidRequestError;
                    HttpStatusCode = HttpStatusCode.BadRequest;
                    LogMessage = "Invalid|Dataset Null";
                    break;
                // value1 is appended to the log line; string concatenation turns null into an
                // empty string, so a call with no value logs InValid|Id|.
                case ValidationStatusCode.DatasetInvalidId:
                    Message = string.Format(Messages.ObjectNotFound, "data set id");
                    ResponseType = ErrorResponseCode.InvalidRequestError;
                    HttpStatusCode = HttpStatusCode.BadRequest;
                    LogMessage = "InValid|Id|" + value1;
                    break;
                case ValidationStatusCode.DatasetNameMissing:
                    Message = string.Format(Messages.MissingRequiredField, "dataset name");
                    ResponseType = ErrorResponseCode.InvalidRequestError;
                    HttpStatusCode = HttpStatusCode.BadRequest;
                    LogMessage = "Invalid|Name Missing";
                    break;
                case ValidationStatusCode.DatasetHeaderMissing:
                    Message = string.Format(Messages.MissingRequiredField, "headers");
                    ResponseType = ErrorResponseCode.InvalidRequestError;
                    HttpStatusCode = HttpStatusCode.BadRequest;
                    LogMessage = "Invalid|Header Missing";
                    break;
                case ValidationStatusCode.DatasetAddressLatLngMissing:
                    Message = Messages.MissingAddressHeader;
                    ResponseType = ErrorResponseCode.InvalidRequestError;
                    HttpStatusCode = HttpStatusCode.BadRequest;
                    LogMessage = "Invalid|Address Header Missing";
                    break;
                case ValidationStatusCode.DatasetLocationMissing:
                    Message = Messages.MissingDatasetLocation;
                    ResponseType = ErrorResponseCode.InvalidRequestError;
                    HttpStatusCode = HttpStatusCode.BadRequest;
                    LogMessage = "Invalid|Location Missing";
                    break;
                // A duplicate name is reported as 403, not 400, and value1 goes into both the
                // message and the log; for example, value1 "Sales" logs Invalid|Duplicate
                // Name|Sales.
                case ValidationStatusCode.DatasetNameDuplicate:
                    Message = string.Format(Messages.DatasetDuplicateName, value1);
                    ResponseType = ErrorResponseCode.InvalidRequestError;
                    HttpStatusCode = HttpStatusCode.Forbidden;
                    LogMessage = "Invalid|Duplicate Name|" + value1;
                    break;
                case ValidationStatusCode.DatasetLimitExceeded:
                    Message = string.Format(Messages.ObjectLimitError, "data set");
                    ResponseType = ErrorResponseCode.RateLimitError;
                    HttpStatusCode = HttpStatusCode.Forbidden;
                    LogMessage = "Invalid|Limit Error|Dataset";
                    break;
                case ValidationStatusCode.GeocodeLimitExceeded:
                    // value1 and value2 are passed in that order as the first two format arguments
                    // of Messages.GeocodeLimitError.
                    Message = string.Format(Messages.GeocodeLimitError, value1, value2);
                    ResponseType = ErrorResponseCode.RateLimitError;
                    HttpStatusCode = HttpStatusCode.Forbidden;
                    LogMessage = "Invalid|Limit Error|Daily Geocode";
                    break;
                case ValidationStatusCode.LocationLimitExceeded:
                    Message = string.Format(Messages.LocationLimitError, value1, value2);
                    ResponseType = ErrorResponseCode.RateLimitError;
                    HttpStatusCode = HttpStatusCode.Forbidden;
                    LogMessage = "Invalid|Limit Error|Location";
                    break;
                // Permission cases set no LogMessage, so it keeps any earlier value, or null on a
                // new result.
                case ValidationStatusCode.DatasetPermissionDenied:
                    Message = string.Format(Messages.EditPermissionDenied, "data set");
                    ResponseType = ErrorResponseCode.UserAccessDenied;
                    HttpStatusCode = HttpStatusCode.Forbidden;
                    break;
                // A data set that is still geocoding is refused with 403 and RateLimitError;
                // value1 goes only into the log line.
                case ValidationStatusCode.DatasetGeocoding:
                    Message = string.Format(Messages.DatasetInProcess);
                    ResponseType = ErrorResponseCode.RateLimitError;
                    HttpStatusCode = HttpStatusCode.Forbidden;
                    LogMessage = "Invalid|Geocoding|dataset|" + value1;
                    break;
                case ValidationStatusCode.MapMissing:
                    Message = string.Format(Messages.ObjectPaylodNotFound, "map");
                    ResponseType = ErrorResponseCode.InvalidRequestError;
                    HttpStatusCode = HttpStatusCode.BadRequest;
                    LogMessage = "Invalid|map Null";
                    break;
                // Unlike the other invalid-id cases, no value is appended here, so the log line is
                // always InValid|Id| whatever value1 holds.
                case ValidationStatusCode.MapInvalidId:
                    Message = string.Format(Messages.ObjectNotFound, "map id");
                    ResponseType = ErrorResponseCode.InvalidRequestError;
                    HttpStatusCode = HttpStatusCode.BadRequest;
                    LogMessage = "InValid|Id|";
                    break;
                case ValidationStatusCode.MapPermissionDenied:
                    Message = string.Format(Messages.EditPermissionDenied, "map");
                    ResponseType = ErrorResponseCode.UserAccessDenied;
                    HttpStatusCode = HttpStatusCode.Forbidden;
                    break;
                case ValidationStatusCode.MapLimitExceeded:
                    Message = string.Format(Messages.ObjectLimitError, "map");
                    ResponseType = ErrorResponseCode.RateLimitError;
                    HttpStatusCode = HttpStatusCode.Forbidden;
                    LogMessage = "Invalid|Limit Error|Map";
                    break;
                case ValidationStatusCode.LocationMissing:
                    Message = string.Format(Messages.ObjectPaylodNotFound, "location");
                    ResponseType = ErrorResponseCode.InvalidRequestError;
                    HttpStatusCode = HttpStatusCode.BadRequest;
                    LogMessage = "Invalid|location Null";
                    break;
                case ValidationStatusCode.LocationInvalidId:
                    Message = string.Format(Messages.ObjectNotFound, "location Id");
                    ResponseType = ErrorResponseCode.InvalidRequestError;
                    HttpStatusCode = HttpStatusCode.BadRequest;
                    LogMessage = "InValid|Id|" + value1;
                    break;
                case ValidationStatusCode.LocationValueMissing:
                    Message = string.Format(Messages.MissingLocationValues);
                    ResponseType = ErrorResponseCode.InvalidRequestError;
                    HttpStatusCode = HttpStatusCode.BadRequest;
                    LogMessage = "Invalid|Location Values Missing";
                    break;
                // This is the only case that answers 500; like the permission cases, it leaves
                // LogMessage unchanged.
                case ValidationStatusCode.InValid:
                    Message = Messages.InvalidRequest;
                    ResponseType = ErrorResponseCode.ApiError;
                    HttpStatusCode = HttpStatusCode.InternalServerError;
                    break;
                // An existing member email is refused with 403 but typed as InvalidRequestError,
                // not RateLimitError.
                case ValidationStatusCode.EmailAlreadyExist:
                    Message = Messages.AccountMemberExists;
                    ResponseType = ErrorResponseCode.InvalidRequestError;
                    HttpStatusCode = HttpStatusCode.Forbidden;
                    LogMessage = "Invalid|Email Already Exists";
                    break;
                // The billing-admin and user count limits use fixed messages with no format
                // arguments.
                case ValidationStatusCode.BillingAdminLimitExceeded:
                    Message = Messages.BillingAdminConstraint;
                    ResponseType = ErrorResponseCode.RateLimitError;
                    HttpStatusCode = HttpStatusCode.Forbidden;
                    LogMessage = "Invalid|Limit Error|BillingAdmin";
                    break;
                case ValidationStatusCode.UserLimitExceeded:
                    Message = Messages.AccountLicenseLimitError;
                    ResponseType = ErrorResponseCode.RateLimitError;
                    HttpStatusCode = HttpStatusCode.Forbidden;
                    LogMessage = "Invalid|Limit Error|User";
                    break;
                // This case is logged as a privilege denial, unlike the data set and map
                // permission cases, which leave LogMessage unchanged.
                case ValidationStatusCode.CreateUserPermissionDenied:
                    Message = Messages.AddPermissionDenied;
                    ResponseType = ErrorResponseCode.UserAccessDenied;
                    HttpStatusCode = HttpStatusCode.Forbidden;
                    LogMessage = "Invalid|Privilege Access Denied";
                    break;

            }
        }
    }
}
