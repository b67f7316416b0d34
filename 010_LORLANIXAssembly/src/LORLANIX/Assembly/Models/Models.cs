/*
 * Entity classes for two SQL tables: ByteStream rows hold a named, versioned byte blob, and
 * W3_Version rows hold version details whose Version string stamps new blobs.
 */
using Microsoft.EntityFrameworkCore;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LORLANIX.Assembly.Models
{
    [Table("NET_Assemblies")]
    public class ByteStream
    {
        public ByteStream(string name, byte[] data, string version)
        {
            Name = name;
            Data = data;
            Version = version;
        }

        /// <summary>
        /// Int key, so EF Core lets the database generate it on insert.
        /// </summary>
        [Key]
        public int Id { get; set; }
        [Required]
        public byte[] Data { get; set; } = [];
        [Required]
        public string Name { get; set; }
        /// <summary>
        /// Version is text, so the manager orders and compares it as strings: "1.10" sorts below
        /// "1.9".
        /// </summary>
        [Required]
        public string Version { get; set; }
    }

    [Table("W3_Version")]
    public class W3_Version
    {
        public int MajorNum { get; set; }
        public int MinorNum { get; set; }
        public int BuildNum { get; set; }
        public int Revision { get; set; }
        public string Version { get; set; } = string.Empty;
        public string FullVersion { get; set; } = string.Empty;
        public string Build { get; set; } = string.Empty;
        public string Grouper { get; set; }
        public string CodeSmart { get; set; }
    }
}
