/*
 * Static helpers that turn a JSON object into a string dictionary and that read or drop one
 * parameter in a URL's query string. Both query helpers split the query on '&' and each pair on
 * '=', unescape the values and key a dictionary by parameter name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LormeVio.Model;
using UnityEngine;

namespace LormeVio.Util
{
    public class Utils
    {
        public static StringStringDictionary JSONNodeToDictionary(JSONNode jsonNode)
        {
            StringStringDictionary element = new StringStringDictionary();
            foreach (string key in jsonNode.Keys)
            {
                element.Add(key, (string)jsonNode[key]);
            }
            return element;
        }

        public static string ParseQueryString(string url, string key)
        {
            Uri uri;
            try
            {
                uri = new Uri(url);
            }
            catch (UriFormatException e)
            {
                // A URL that Uri cannot parse is logged and handled like a missing parameter.
                Debug.LogError(e);
                return null;
            }
            var query = uri.Query;
            // Uri.Query keeps the leading '?', which is stripped here. For the query
            // "?a=1&b=x%20y" and key b, the method returns "x y".
            query = query.Replace("?", "");
            if (query == null || query.Length < 1 || query.Contains("=") == false)
            {
                return null;
            }
            
            var equalChar = "=".ToCharArray()[0];
            var ampChar = "&".ToCharArray()[0];
            var queryParams = query.Split(ampChar).ToDictionary(c => c.Split(equalChar)[0],
                c => Uri.UnescapeDataString(c.Split(equalChar)[1]));

            if (!queryParams.ContainsKey(key))
            {
                return null;
            }

            return queryParams[key];
        }

        public static string RemoveQueryString(string url, string key)
        {
            if(string.IsNullOrEmpty(url))
            {
                return url;
            }
            if(url.Contains("?") == false)
            {
                return url;
            }

            // special return for bad url (relative path)
            if(IsUrlValid(url) == false)
            {
                return url;
            }

            // The URL is cut at its first '?'. For the query "x=1&y=2" and key x, the result is
            // the part before '?' plus "?y=2". Removing the only parameter leaves no '?' at all.
            var noneQueryLink = url.Substring(0, url.IndexOf("?"));
            var query = url.Substring(url.IndexOf("?")).Remove(0, 1);
            if (query == null || query.Length < 1 || query.Contains("=") == false)
            {
                return url;
            }
            
            var equalChar = "=".ToCharArray()[0];
            var ampChar = "&".ToCharArray()[0];
            var queryParams = query.Split(ampChar).ToDictionary(c => c.Split(equalChar)[0],
                c => Uri.UnescapeDataString(c.Split(equalChar)[1]));
            queryParams.Remove(key);

            var newQueryStr = "";
            foreach(var qk in queryParams.Keys)
            {
                // Each remaining pair gets a leading '&', and the first one is swapped for '?'
                // below.
                newQueryStr += "&" + qk + "=" + queryParams[qk];
            }
            if(newQueryStr.Length > 0)
            {
                newQueryStr = "?" + newQueryStr.Remove(0, 1);
            }
            return noneQueryLink + newQueryStr;
        }

        /// <summary>
        /// Here it only rejects strings that Uri cannot parse, such as relative paths, before any
        /// splitting is done.
        /// </summary>
        private static bool IsUrlValid(string url)
        {
            try
            {
                new Uri(url);
            }
            catch (UriFormatException e)
            {
                Debug.LogError(e);
                return false;
            }
            return true;
        }
    }
}
