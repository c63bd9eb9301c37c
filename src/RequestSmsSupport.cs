/*
 * SMS support request with plugin ids, an IMSI string and protocol version, without paging fields.
 */
using UnityEngine;

public class RequestSmsSupport
{
    public int? pluginId { get; set; }
    public int? activePluginId { get; set; }
    public string imsi { get; set; }
    public int? protocolVer { get; set; }
}
