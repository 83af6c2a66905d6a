/*
 * Folder contract covering identity, name, path strings, display classes, a URL, an item count and
 * an Exception slot. Id, Root, Provider, ItemCount, MbxId, Error, LocationName and LocationId are
 * settable, and the rest are read-only.
 */
using System;


namespace exchangeNorneniaOwaNetMvc.Models
{
	public interface IFolder
	{
		string Id { get; set; }
		string Name { get; }
		string Root { get; set; }
		string Path { get; }
		string FullPath { get; }
		bool HasFolders { get; }
		string Class { get; }
		string LabelClass { get; }
		string ItemUrl { get; }
		string Provider { get; set; }
		string Hint { get; }
		string GUID { get; }
		bool IsGlobal { get; }
		long ItemCount { get; set; }
		int MbxId { get; set; }
		Exception Error { get; set; }
		string LocationName { get; set; }
		int LocationId { get; set; }
    }
}
