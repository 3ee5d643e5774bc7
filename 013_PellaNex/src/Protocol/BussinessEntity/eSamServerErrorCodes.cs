/*
 * Server result codes are grouped by range. OK codes sit below 0x10000, DENY codes from 0x010000,
 * expiry codes from 0x020000, protocol errors from 0x040000 and activity states from 0x080000.
 * Open-bill statuses reuse small values.
 */
namespace Protocol.BussinessEntity
{
    public enum eSamServerErrorCodes
    {
        /// <summary>
        /// OK codes step by 16 from 0 to 144. The values 81 and 145 to 148 fill in between, and all
        /// of them fit within 0xFFFF.
        /// </summary>
        OK_0 = 0,
        OK_IN_TRIAL = 16,
        OK_RENEWED = 32,
        OK_FIRST_TIME_SUBSCRIBED = 48,
        OK_FIRST_TIME_TRIAL = 64,
        OK_INTERNAL_SQLERROR = 80,
        OK_INTERNAL = 81,
        OK_INTERNAL_NO_DATASOURCE = 96,
        OK_INTERNAL_NO_CONNECTION = 112,
        OK_NOTIFY_DAYS = 128,
        OK_NOTIFY_CREDIT = 144,
        OK_ACK_CLIENT_RECORD_NOT_FOUND = 145,
        OK_ACK_CLIENT_FAILE_TO_UPDATE = 146,
        OK_NO_CLIENT_ACK = 147,
        OK_ACK_NO_ACT_SYMBOL = 148,

        DENY_CATEGORY = 0x010000,
        /// <summary>
        /// A member with no explicit value takes the previous value plus one, so this one is
        /// 0x010001 and the next is 0x010002.
        /// </summary>
        DENY_AGENT_NOT_RECOGNIZED,
        DENY_NOT_SUPPORTED_SERVICE,
        DENY_UNAUTHORIZED_ACTIVATIONCOD = 0x010004,
        DENY_NOT_SUPPORTED_OPERATION,
        DENY_NO_ACT_SYMBOL,
        DENY_IN_BLACKLIST = 0x010008,
        DENY_IN_BLACKLIST_BY_SERVICE,
        /// <summary>
        /// Values are hexadecimal, so this group runs 0x010011 to 0x010014 and continues without
        /// gaps up to 0x010019.
        /// </summary>
        DENY_AGENT_NO_SERVICE_TRIAL_PLAN = 0x010011,
        DENY_SERVICE_NOT_IN_PLAN,
        DENY_NO_USER_DEVICEID,
        DENY_SERVICEID_NOT_INTEGER,
        DENY_MAINTENANCE_IP_NOT_LOCALHOST = 0x010015,
        DENY_TOO_LONG_USER_DEVICEID = 0x010016,
        DENY_ALREADY_USED_ACTIVATIONCOD,
        DENY_TOO_MANY_PARTNER_OPEN_BILLS = 0x010018,
        DENY_AGENT_NO_TRIAL_PLAN = 0x010019,
        /// <summary>
        /// Expiry codes: subscription codes at 0x020001 and 0x020002, trial codes at 0x020011
        /// through 0x020014.
        /// </summary>
        SUBSCRIBE_EXPIRED_DAYS = 0x020001,
        SUBSCRIBE_EXPIRED_CREDIT,
        TRIAL_EXPIRED_DAYS = 0x020011,
        TRIAL_EXPIRED_CREDIT,
        EXPIRED_RENEWED,
        EXPIRED_BLOCK_CLIENT,
        /// <summary>
        /// Protocol errors run from 0x040001 to 0x040003.
        /// </summary>
        GENERR_PROTOCOL_VERSION = 0x040001,
        GENERR_PROTOCOL,
        GENERR_REQUEST_PARSING,
        /// <summary>
        /// SUB_STATUS_ACTIVE is 0x080000, and the next two members follow as 0x080001 and 0x080002.
        /// </summary>
        SUB_STATUS_ACTIVE = 0x080000,
        NOT_ACTIVE_EXPIRED_DAYS,
        NOT_ACTIVE_GEN_ERROR,
        NOT_ACTIVE_UNAUTHORIZED_ACTIVATIONCOD = 0x080004,
        NOT_ACTIVE_ALREADY_USED_ACTIVATIONCOD,
        NOT_ACTIVE_IN_BLACKLIST = 0x080008,
        NOT_ACTIVE_IN_BLACKLIST_BY_SERVICE,
        NOT_ACTIVE_AGENT_NO_TRIAL_PLAN = 0x080010,
        // SamDbGetAuthOnOpenBills open bill query
        // result status
        OPEN_BILL_STATUS_Initial = 1,
        /// <summary>
        /// Open-bill statuses run 1 to 8, and none equals another member's value, so a number in
        /// this range maps back to one name.
        /// </summary>
        OPEN_BILL_STATUS_FirstTry = 2,
        OPEN_BILL_STATUS_Retry = 3,
        OPEN_BILL_STATUS_FinalFail = 4,
        OPEN_BILL_STATUS_Success = 5,
        OPEN_BILL_STATUS_TooManyRetry = 6,
        OPEN_BILL_STATUS_FinalFailForUndefinedPartnerId = 7,
        OPEN_BILL_STATUS_FinalFailNoMatchToClientRec = 8,
        // taxonomy of the query answer
        OPEN_BILL_TOO_MUCH_TIME_IN_TABLE = 100,
        /// <summary>
        /// Neither 100 nor 200 equals any other member's value.
        /// </summary>
        OPEN_BILL_STATUS_STATES = 200,
    }
}
