// Stand-in for the access-control server's HR API model library (the cardholder, credential,
// credential-profile and message-subscription types its REST API exchanges as JSON): only the
// members the HR API client reads or writes.
using System;
using System.Collections.Generic;

namespace Siemens.EvraVik.API.Model.Identity
{
    public class Cardholder
    {
        public string Token { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmployeeNumber { get; set; }
        public PersonalDetails PersonalDetails { get; set; }
        public IEnumerable<CustomFields> CustomFields { get; set; }
        public IEnumerable<CardholderCredential> Credentials { get; set; }
        public CardholderAttributes Attributes { get; set; }
    }

    public class PersonalDetails
    {
        public ContactDetails ContactDetails { get; set; }
    }

    public class ContactDetails
    {
        public string Email { get; set; }
    }

    public class CardholderAttributes
    {
        public bool Visitor { get; set; }
    }

    public class CustomFields
    {
        public string FieldName { get; set; }
        public string FieldValue { get; set; }
    }

    public class CardholderCredential
    {
        public string CardNumber { get; set; }
        public string ProfileName { get; set; }
        public int ProfileId { get; set; }
        public int CardTechnologyCode { get; set; }
        public int PinMode { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool PinErrorDisabled { get; set; }
        public string Pin { get; set; }
    }

    public class CredentialProfile
    {
        public string Name { get; set; }
        public string Token { get; set; }
        public int CardTechnologyCode { get; set; }
        public PinModeValue PINModeValue { get; set; }
    }

    public class PinModeValue
    {
        public int Type { get; set; }
    }
}

namespace Siemens.EvraVik.HR.API.Model.UIMonitoring
{
    public class HrApiMessageUrl
    {
        public string Url { get; set; }
    }
}
