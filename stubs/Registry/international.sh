#!/bin/sh
# Stand-in for Windows' regional settings: every Windows machine has HKCU\Control Panel\International,
# Mono's registry (~/.mono/registry) has not. Writes the two values 013 reads there (GetHoursFormat:
# iTime, iTLZero) as Windows sets them for English (United Kingdom) and most European languages: a
# 24-hour clock with a leading zero (010's clocks fall back to it without the values). A key already
# there is kept.
k="$HOME/.mono/registry/CurrentUser/control panel/international"
[ -f "$k/values.xml" ] && exit 0
mkdir -p "$k" && printf '<values>\n<value name="iTime" type="string">1</value>\n<value name="iTLZero" type="string">1</value>\n</values>\n' > "$k/values.xml"
