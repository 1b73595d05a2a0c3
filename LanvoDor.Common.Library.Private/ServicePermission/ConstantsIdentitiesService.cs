/*
 * Holds fixed identity identifiers as GUID-formatted strings for service permissions. Being const,
 * each value is compiled into every caller that reads it, so changing one needs those callers
 * rebuilt.
 */
using LanvoDor.Common.ManageException;

namespace LanvoDor.Common.Library.Private.ServicePermission
{
    public class ConstantsIdentitiesService
    {
        public const string IDENTITYGUIDIDENTITY = "4092644c-5bc5-a73c-9942-7ad1a226601d";
        public const string IDENTITYGUIDQUEUEWR = "caa433cd-0a70-12aa-a05b-8dfbbdfa3eea";
        public const string IDENTITYGUIDVERIFIER = "333bcde7-a27e-1673-0a75-c41996d91aaa";
        public const string IDENTITYGUIDSECURITY = "0ff2c3a2-fb4a-e1b0-884e-706196594fcc";
        public const string IDENTITYGUIDTRACKING = "8327764f-27fd-9df0-dec4-e2f98a981274";
        public const string IDENTITY_ACS_STORAGE_SERVICE = "9755235d-88aa-0c35-3f64-d3396b32e1f5";        
        public const string IDENTITY_SERVICE_USER = "83b915b0-eb80-38b7-1ae6-1a35cf7d2216";
    }
}
