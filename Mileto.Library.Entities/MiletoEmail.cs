/*
 * Builds and sends one notification email. A MiletoEmail holds the recipient, the sender, a
 * template choice and named fields, and Send turns them into an HTML MailMessage and offers it to
 * SMTP servers one after another. Callers set ToEmail and BodyType through a constructor or the
 * properties, add the fields the chosen template reads with AddField, and then call Send with the
 * server list. Send reads link bases from app settings, picks a fixed subject and body for
 * BodyType, fills gaps from Fields, and tries servers in list order until one accepts the message.
 * Every constructor runs Init first, which creates Fields and sets the default sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Configuration;
using Mileto.Library.Global;

namespace Mileto.Library.Entities
{
    public class MiletoEmail
    {
        private string _fromEmail;
        private string _toEmail;

        /// <summary>
        /// Holds either one address or a comma-separated list. Send decides between the two by
        /// looking for a comma.
        /// </summary>
        public string ToEmail    
        {
            get { return _toEmail; }  
            set   
            {   
                // Blank addresses are rejected when assigned, so a failure shows up where the bad
                // value is set rather than later in Send.
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentException("ToEmail must not be blank");
                _toEmail = value;
            }
        }
        /// <summary>
        /// Init always sets a default, so callers set this only to replace it. The blank check
        /// matches ToEmail's.
        /// </summary>
        public string FromEmail   
        {
            get { return _fromEmail; }   
            set 
            {
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentException("FromEmail must not be blank");
                _fromEmail = value;
            }
        }
        
        /// <summary>
        /// Selects the template in Send. A value with no matching case leaves subject and body as
        /// empty strings, and the message is still sent.
        /// </summary>
        public EmailBody BodyType { get; set; }
        /// <summary>
        /// CustomBody and CustomSubject are read only when BodyType is Custom. Every other template
        /// ignores them.
        /// </summary>
        public string CustomBody { get; set; }
        public string CustomSubject { get; set; }
        /// <summary>
        /// Keys use the default case-sensitive comparer, so a template reading "verificationId"
        /// will not find a field added as "VerificationId".
        /// </summary>
        public Dictionary<string,string> Fields { get; set; } 

        public MiletoEmail()
        {
            Init();
        }
        /// <summary>
        /// Assigning through this.ToEmail and this.FromEmail runs the property setters, so a blank
        /// argument throws ArgumentException out of the constructor.
        /// </summary>
        public MiletoEmail(string ToEmail, string FromEmail)
        {
            Init();
            this.ToEmail = ToEmail;
            this.FromEmail = FromEmail;
        }
        /// <summary>
        /// The sender stays at the Init default.
        /// </summary>
        public MiletoEmail(string ToEmail)
        {
            Init();
            this.ToEmail = ToEmail;
        }
        /// <summary>
        /// The template is chosen here, but any fields it reads still have to be added with
        /// AddField before Send.
        /// </summary>
        public MiletoEmail(string ToEmail,EmailBody BodyType)
        {
            Init();
            this.ToEmail = ToEmail;
            this.BodyType = BodyType;
        }

        /// <summary>
        /// FromEmail gets its default here, before the constructors assign their arguments, so a
        /// FromEmail passed to a constructor replaces it.
        /// </summary>
        private void Init()
        {
            Fields = new Dictionary<string, string>();
            FromEmail = "noreply@Mileto.example";
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the key was already added, so each field can
        /// be given only once.
        /// </summary>
        public void AddField(string key,string value)
        {
            Fields.Add(key, value);
        }
        /// <summary>
        /// Everything that can fail while building the message happens before any server is
        /// contacted. This includes address parsing and a template reading a field that was never
        /// added, which makes the Dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public bool Send(List<SmtpServer> smtpServers)
        {
            var body = "";
            var subject = "";
            string baseURL = "";
            string baseAppURL = "";
            bool success = false;
            // A missing setting makes the indexer return null, and ToString then throws into the
            // empty catch. The link bases stay "", so links come out as bare paths such as
            // "/confirm?evid=...". MILETO_URL is read first, so if it is missing,
            // MILETO_APP_URL is never read either.
            try
            {
                // read configuration settings
                baseURL = ConfigurationManager.AppSettings["MILETO_URL"].ToString();
                baseAppURL = ConfigurationManager.AppSettings["MILETO_APP_URL"].ToString();
            }
            catch
            {   // do nothing
            }

            var mailMessage = new MailMessage();
            // "Mileto" is the display name, so recipients see it instead of the bare address.
            mailMessage.From = new MailAddress(FromEmail, "Mileto");

            // A comma in ToEmail means several recipients, and such a message is sent at high
            // priority. Every piece between commas must parse as an address, or MailAddress throws
            // before any server is tried. ToEmail must be set before Send, since the parameterless
            // constructor leaves it null.
            if (!ToEmail.Contains(','))
            {
                var toEmail = new MailAddress(ToEmail);
                mailMessage.To.Add(toEmail);
            }
            else
            {
                mailMessage.Priority = MailPriority.High;
                var emailAddresses = ToEmail.Split(',');
                foreach (var email in emailAddresses)
                {
                    mailMessage.To.Add(new MailAddress(email));
                }
            }

            // Every body, Custom included, is rendered as HTML, so plain-text line breaks in
            // CustomBody will not show.
            mailMessage.IsBodyHtml = true;

            //Body

            switch (BodyType)
            {
                case EmailBody.Custom:
                    {
                        subject = CustomSubject;
                        body = CustomBody;
                    }
                    break;
                case EmailBody.VerifyEmail:
                    {
                        subject = "Verify Your Mileto Registration";
                        body = "Congratulations on registering for Mileto. Please click the link below to verify your email address and get started building your maps:<br/><br/>" + baseAppURL + "/confirm?evid=" + Fields["verificationId"]
                            + "<br/><br/>Enjoy!<br/><br/>The Mileto Team  ";
                    }
                    break;
                case EmailBody.MapShared:
                    {
                        subject = "A New Map has been Shared with You";
                        // The body is HTML, so names and other user-supplied text pass through
                        // HtmlEncode. A value such as "<b>" shows as text instead of becoming
                        // markup.
                        body = " Hello, a map has been shared with you by " + WebUtility.HtmlEncode(Fields["sharedByName"]) + " (" + WebUtility.HtmlEncode(Fields["sharedByEmail"]) + "): <br /><br />" +
                               "        <b>Map Name:</b> " + WebUtility.HtmlEncode(Fields["mapName"]) + "<br />" +
                               "        <b>Map URL:</b>  " + baseAppURL + "/map/" + Fields["mapId"] + "<br /><br />" +
                               "Login to Mileto to see this map. If you aren't yet a Mileto member, then visit " + baseURL + "/pricing/ to register for a free account and begin building maps from Excel spreadsheets.<br/><br/>" +
                               "Enjoy!<br /><br />" +
                               "The Mileto Team";
                    }
                    break;
                case EmailBody.MapSharedNoExist:
                    {
                        subject = "A New Map has been Shared with You";
                        body = " Hello, a map has been shared with you by " + WebUtility.HtmlEncode(Fields["sharedByName"]) + " (" + WebUtility.HtmlEncode(Fields["sharedByEmail"]) + "): <br /><br />" +
                               "        <b>Map Name:</b> " + WebUtility.HtmlEncode(Fields["mapName"]) + "<br />" +
                               "        <b>Map URL:</b>  " + baseAppURL + "/map/" + Fields["mapId"] + "<br /><br />" +
                               "<b> You aren't a current Mileto User, so you can register for free to see the map that was shared with you. Once you register, you'll also be able to begin building your own maps from Excel spreadsheets. Here is your link to register: " + baseURL + "/register?mapguid=" + Fields["maptoken"] + "&plan=free" + "&period=monthly" + "</b><br/><br/>" +
                               "Enjoy!<br />" +
                               "<br />" +
                               "The Mileto Team";
                    }
                    break;
                // Reads organization and password. The username shown is ToEmail itself, so a
                // comma-separated ToEmail would appear in full.
                case EmailBody.NewUserPassword:
                    {
                        subject = "Welcome to Mileto";
                        body = "Congratulations! You've been added as a user for Mileto, the simplest mapping solution on the planet! " +
                               "Now you can access your company's account.<br/><br>Visit <a href=\"https://mileto.example\">https://mileto.example</a> now to build and access your company maps and data.<br /><br />Account: " + " <b>" + WebUtility.HtmlEncode(Fields["organization"]) + "</b><br />" +
                               "Username:" + " <b>" + WebUtility.HtmlEncode(ToEmail) + "</b><br />" +
                               "Temporary Password:" + " <b>" + WebUtility.HtmlEncode(Fields["password"]) + "</b><br /><br />" +
                               "Oh, and we're always looking for ways to make mapping even easier, so be sure to send us any suggestions you have to suggestions@mileto.example.<br /><br />" +
                               "Enjoy!<br /><br />" +
                               "The Mileto Team";

                    }
                    break;
                // Reads verificationId, which goes in as a path segment rather than a query value,
                // as in baseAppURL + "/passwordreset/42".
                case EmailBody.ForgotPassword:
                    {
                        subject = "Mileto Password Reset";
                        body = "Oh, no! You registered with Mileto, the simplest mapping solution on the planet, and then forgot your password! " +
                               "But don't worry, you can use the following link to reset your password:<br /><br />" + baseAppURL + "/passwordreset/" + Fields["verificationId"] + "<br /><br />" +
                               "If you have received this message in error, please let us know immediately.<br /><br />" +
                               "  Enjoy! <br /><br />" +
                               " The Mileto Team";
                    }
                    break;
                // Reads userEmail, stripeId and stripePlan. baseAppURL is appended directly after
                // the words " From application".
                case EmailBody.StripeSubscriptionFail:
                    {
                        subject = "Stripe Subscription Failed";
                        body = "Stripe subscription create failed. User Detail-- EmailId:- " + WebUtility.HtmlEncode(Fields["userEmail"]) + ", StripeId :- " + WebUtility.HtmlEncode(Fields["stripeId"]) + ", Stripe Plan :- " + WebUtility.HtmlEncode(Fields["stripePlan"]) + "  <br/><br/>";
                        body += " From application" + baseAppURL;
                    }
                    break;
                // Reads userEmail and stripeId, and ends with the same application suffix as the
                // Stripe failure message.
                case EmailBody.UserInsertFail:
                    {
                        subject = "User Insert Failed in Database";
                        body = "User has been created on stripe without subscription but failed to create into database. User Detail--  EmailId:- " + WebUtility.HtmlEncode(Fields["userEmail"]) + ", StripeId :- " + WebUtility.HtmlEncode(Fields["stripeId"]) + " <br/><br/>";
                        body += " From application" + baseAppURL;
                    }
                    break;
                case EmailBody.UserDeleteByAccountOwner:
                    {
                        subject = "Removed from Mileto Account";
                        body = "We're sorry to inform you that you have been removed from your Mileto account by " +
                               "the account owner. But don't worry! You can go to <a href=\"{0}\" target=\"_blank\">Mileto.example</a> and sign up for your own account." +
                               "<br><br>Visit <a href=\"{0}\" target=\"_blank\">Mileto.example</a> now to sign up and keep building maps." +
                               "<br><br>Enjoy!<br><br>The Mileto Team";
                        // Both {0} placeholders receive baseURL. Any literal brace added to this
                        // text must be doubled, or string.Format throws FormatException.
                        body = string.Format(body, baseURL);
                    }
                    break;
                // Reads no fields. The owner and member variants share a subject and differ only
                // in wording.
                case EmailBody.AccountOwnerLoginDeleted:
                    {
                        subject = "Account Successfully Deleted";
                        body = "You have successfully deleted your account with Mileto. We're sorry to see you go, but let us " +
                               "know if you have any future mapping needs!<br><br>Thanks!<br><br>The Mileto Team";
                    }
                    break;
                case EmailBody.AccountMemberLoginDeleted:
                    {
                        subject = "Account Successfully Deleted";
                        body = "You have successfully deleted your Mileto login. We're sorry to see you go, but let us " +
                               "know if you have any future mapping needs!<br><br>Thanks!<br><br>The Mileto Team";
                    }
                    break;
                // Reads priceDescription and inserts it unencoded, so its text becomes part of the
                // HTML exactly as given.
                case EmailBody.SignUpPaymentInformation:
                    {
                        subject = "Thank You for Signing Up with Mileto and Payment Information";
                        body = "Hello,<br><br>Thank you for signing up with a Mileto premium plan! We wanted to let you know how much we appreciate what you do for us. " +
                               "Without you, we wouldn't be here. So thanks for being a part of our team.<br><br> We also wanted to provide you with some information about your account. You will be charged " +
                               Fields["priceDescription"] + " for Mileto's service until you cancel. But don't worry! You can cancel at any time by accessing your Account Settings and selecting the free plan" +
                               " or by contacting us at support@mileto.example. Unfortunately we don’t issue refunds for unused time remaining on your plan, but you can find"
                               + " more information at <a href=\"https://mileto.example/cancellation-process\" target='_blank'>https://mileto.example/cancellation-process/</a>." +
                               "<br><br> We'll get back to building things for now. If you have any questions or suggestions, just <a href=\"https://mileto.example/contact-us/\">contact us</a>. Thanks for being part of the Mileto team!" +
                               "<br><br>Enjoy!<br><br>The Mileto Team";
                    }
                    break;
                // Like a comma-separated recipient list, this template raises the message to high
                // priority. It reads no fields.
                case EmailBody.HangfireServiceStopped:
                    {
                        mailMessage.Priority = MailPriority.High;
                        subject = "Mileto hangfire service stopped";
                        // DateTime.Now is the sending machine's local time, formatted in its
                        // current culture.
                        body = "Mileto hangfire service has stopped at: " + DateTime.Now.ToString();
                    }
                    break;
            }
            // The cases above only fill local strings, apart from Priority, so the message gets
            // its subject and body in one place here.
            mailMessage.Subject = subject;
            mailMessage.Body = body;

            //Send
            foreach (var mailServer in smtpServers)
            {
                // Each server gets its own client and credentials, so one server's login is never
                // sent to another.
                var smtpClient = new SmtpClient(mailServer.Host, mailServer.Port);
                var smtpCredentials = new NetworkCredential(mailServer.Username, mailServer.Password);

                // Credentials is assigned after this flag because setting UseDefaultCredentials
                // replaces the client's Credentials value.
                smtpClient.UseDefaultCredentials = false;
                smtpClient.Credentials = smtpCredentials;
                try 
                {
                    // An SmtpException, including its failed-recipient subclasses, moves on to the
                    // next server. Any other exception leaves Send after the finally block runs,
                    // and the remaining servers are not tried.
                    smtpClient.Send(mailMessage);
                }
                catch (SmtpException)
                {
                    continue;
                }
                catch 
                {
                    throw;
                }
                finally
                {
                    // Runs on every path out of the try, including the continue after an
                    // SmtpException, so no client outlives its attempt.
                    smtpClient.Dispose();
                }

                // Reached only when smtpClient.Send returned normally. The break stops the loop so
                // the message goes out through exactly one server.
                success = true;
                break;
            }
            // An empty server list also ends here. Send therefore either returns true or throws,
            // and never returns false.
            if (!success)
                throw new ArgumentException("SmtpException with all smtp servers. Unable to send email");

            // At this point success is always true.
            return success;
        }
    }
}
