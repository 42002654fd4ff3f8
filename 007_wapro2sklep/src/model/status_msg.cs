/*
 * Maps rows of the statusy_msgs table, linking a message number and a status number to an optional
 * sklepy row, with at most one row per message and sklep pair.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    [Table("statusy_msgs")]
    public class status_msg
    {
        private int id;
        private int? sklep;
        private int? status;
        private int? message;
        private sklepy sklepyEntity;
        [Key]
        public int msgs_Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        /// <summary>
        /// With msgs_Message below, this forms unique index IX_msgs_Message_Sklep, message first
        /// (1) and sklep second (2); inserting message 3 for sklep 1 twice is rejected by the
        /// index.
        /// </summary>
        [Index("IX_msgs_Message_Sklep", 2, IsUnique = true)]
        [ForeignKey("sklepy")]
        public int? msgs_Sklep
        {
            get
            {
                return sklep;
            }
            set
            {
                sklep = value;
            }
        }
        /// <summary>
        /// Plain nullable int with no foreign key or index.
        /// </summary>
        public int? msgs_Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }
        [Index("IX_msgs_Message_Sklep", 1, IsUnique = true)]
        public int? msgs_Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
            }
        }
        public virtual sklepy sklepy
        {
            get
            {
                return sklepyEntity;
            }
            set
            {
                sklepyEntity = value;
            }
        }
    }
}
