/*
 * Holds the whole configuration as one serializable object. It contains the lists of email
 * sources, parsers and automated processes, plus settings for automatic checking, logging, process
 * priority and notes. Field initializers supply defaults where one is given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Mail;
using EmailParser.Logic.EmailSources;
using EmailParser.Logic.EmailParsers;
using EmailParser.Logic.AutomatedProcesses;

namespace EmailParser.Logic
{
    [Serializable]
    public class SerializableState
    {
	    // Internal Data
	    public string config_file_format;
	    public List<EmailSourceBase> email_sources;
	    public List<EmailParsers.EmailParser> email_parsers;
	    public List<AutomatedProcessBase> automated_processes;
	    public bool check_email_sources_automatically;
	    public int check_email_sources_automatically_seconds_period = 5;
	    public bool close_automatically_when_finished;
	    public bool log_progress_output_to_text_file;
	    public string log_file_path = "";
	    public int limit_log_file_size_to_MB = 4;
	    public bool manually_set_process_priority;
	    public int process_priority = 2;
	    public string notes = "";

	    public int ConfigFileFormatNumber()
	    {
		    try
		    {
                char b;
                char c;

                // Only the characters at index 0 and 2 are read. For example, "1.2" gives 1*10+2 =
                // 12, and "1.10" also gives 11. A null or too-short string, or a non-digit at
                // either position, throws and makes the method return 0.
                b = config_file_format[0];
                c = config_file_format[2];
                
                return (int.Parse(b.ToString()) * 10) + int.Parse(c.ToString());
            }
		    catch 
		    {
			    return 0;
		    }
	    }
    }

    
}
